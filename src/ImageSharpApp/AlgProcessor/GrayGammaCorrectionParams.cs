using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class GrayGammaCorrectionParams : IAlgParameters
    {
        /// <summary>
        /// Gamma starts at 1.0 within 0..20, and A0 may be any byte.
        /// </summary>
        public float Gamma = 1.0f;
        public byte A0 = 10;
        public FloatRange GammaRange = new FloatRange(0.0f, 20.0f);
        public ByteRange A0Range = new ByteRange(0, 255);

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public GrayGammaCorrectionParams Copy()
        {
            return (GrayGammaCorrectionParams)MemberwiseClone();
        }
    }
}
