using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class GrayContrastStretchParams : IAlgParameters
    {
        /// <summary>
        /// Two old/new gray pairs, 100 to 60 and 155 to 195, all within bytes 0..255.
        /// </summary>
        public byte GrayOld1 = 100;
        public byte GrayNew1 = 60;
        public byte GrayOld2 = 155;
        public byte GrayNew2 = 195;
        public ByteRange GrayRange = new ByteRange(0, 255);

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public GrayContrastStretchParams Copy()
        {
            return (GrayContrastStretchParams)MemberwiseClone();
        }
    }
}
