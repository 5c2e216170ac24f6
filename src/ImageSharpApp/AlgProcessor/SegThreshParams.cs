using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class SegThreshParams : IAlgParameters
    {
        /// <summary>
        /// The default of 128 sits in the middle of the byte range 0..255.
        /// </summary>
        public byte Threshold = 128;
        public ByteRange ThreshRange = new ByteRange(0, 255);

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public SegThreshParams Copy()
        {
            return (SegThreshParams)MemberwiseClone();
        }
    }
}
