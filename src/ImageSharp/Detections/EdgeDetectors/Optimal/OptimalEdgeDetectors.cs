using ImageSharp.Images;
using ImageSharp.Filtering.NonLinear;		// for ISEF

namespace ImageSharp.Detections.EdgeDetectors.Optimal
{
    /// <summary>
    /// Contains shortcuts to the Optimal edge detectors
    /// </summary>
    sealed class OptimalEdgeDetectors
    {
        /// <summary>
        /// A Marr-Hildreth detector with sigma = 2.0.
        /// </summary>
        public static MarrHildrethDetector MarrHildreth
        {
            get
            {
                return new MarrHildrethDetector(2.0f);
            }
        }

        /// <summary>
        /// A Canny detector with sigma for smoothing = 2.0, lower threshold = 70, upper threshold = 60
        /// </summary>
        public static CannyDetector Canny
        {
            get
            {
                // The high threshold is below the low one, which makes CannyDetector estimate both
                // from the histogram.
                return new CannyDetector(2.0f, 70, 60, false);
            }
        }

        public static ShenCastanDetector ShenCastan
        {
            get
            {
                // Window 5 gives a border margin of 2.
                return new ShenCastanDetector(0.6f, 20, 70, 5, 1);
            }
        }
    }
}
