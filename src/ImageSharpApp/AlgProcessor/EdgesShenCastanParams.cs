using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class EdgesShenCastanParams : IAlgParameters
    {
        public float SmoothFac = 0.6f;
        public byte ThreshLow = 20;
        public byte ThreshHigh = 70;
        /// <summary>
        /// The window defaults to 5 within 2..20, thinning to 1 within 1..10, and smoothing to 0.6
        /// within 0..1.
        /// </summary>
        public int WinWidth = 5;
        public int ThinFactor = 1;
        public FloatRange SmoothRange = new FloatRange(0, 1);
        public ByteRange GrayRange = new ByteRange(0, 255);
        public IntRange WindowRange = new IntRange(2, 20);
        public IntRange ThinRange = new IntRange(1, 10);

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public EdgesShenCastanParams Copy()
        {
            return (EdgesShenCastanParams)MemberwiseClone();
        }
    }
}
