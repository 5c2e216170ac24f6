using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class EdgesCannyParams : IAlgParameters
    {
        public bool AutoThresh = false;
        public bool GradOnly = false;
        public float Sigma = 2.0f;
        /// <summary>
        /// The low threshold defaults to 50 and the high one to 100, both within bytes 0..255.
        /// </summary>
        public byte ThreshLow = 50;
        public byte ThreshHigh = 100;
        public FloatRange SigmaRange = new FloatRange(0, 20);
        public ByteRange GrayRange = new ByteRange(0, 255);

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public EdgesCannyParams Copy()
        {
            return (EdgesCannyParams)MemberwiseClone();
        }
    }
}
