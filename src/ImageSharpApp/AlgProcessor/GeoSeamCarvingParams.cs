using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class GeoSeamCarvingParams : IAlgParameters
    {
        #region Fields

        public int NWidth;
        public int NHeight;
        public IntRange NWidthRange;
        public IntRange NHeightRange;

        #endregion Fields


        #region Constructor

        /// <summary>
        /// Initializes a new instance of the GeoSeamCarvingParams class.
        /// </summary>
        /// <param name="width">The image width, the new value should be computed for.</param>
        /// <param name="height">The image height, the new value should be computed for.</param>
        public GeoSeamCarvingParams(int width, int height)
        {
            NWidth = width;
            NHeight = height;
            // Each new dimension may go from 1 up to twice the original and starts at the
            // original. A width of 300 gives a range of 1..600.
            NWidthRange = new IntRange(1, 2 * width);
            NHeightRange = new IntRange(1, 2 * height);
        }

        #endregion Constructor
    }
}
