using ImageSharp;
using System;

namespace ImageSharpApp
{
    /// <summary>
    /// This class describes algorithms which cannot be determined by the algorithm processor itself.
    /// </summary>
    internal class IPAlgorithmInfo
    {
        /// <summary>
        /// Algorithms that need gray input. Order has no meaning; a new gray-only algorithm must be
        /// added here for NeedsGrayImg to report it.
        /// </summary>
        private static IPAlgorithms[] needGrayImg = {
            IPAlgorithms.GrayContrastAdapt,
            IPAlgorithms.GrayContrastStretch,
            IPAlgorithms.GrayGammaCorrection,
            IPAlgorithms.GrayLUTApplication,
            IPAlgorithms.GrayFunctionApplication,
            IPAlgorithms.GrayImgInversion,
            IPAlgorithms.GrayHistEqualization,
            IPAlgorithms.GrayHistLocalEqualization,
            IPAlgorithms.GrayHistSpecification,
            IPAlgorithms.SegThresholding,
            IPAlgorithms.SegOtsuThresholding,
            IPAlgorithms.SegADB,
            IPAlgorithms.FilterLinearGauss,
            IPAlgorithms.FilterLinearAdaptiveGauss,
            IPAlgorithms.FilterLinearLowpass,
            IPAlgorithms.FilterLinearHighpass,
            IPAlgorithms.FilterLinearHighboost,
            IPAlgorithms.FilterLinearLaplacian,
            IPAlgorithms.FilterLinearLaplacianSharpen,
            IPAlgorithms.FilterLinearUserDefined,
            IPAlgorithms.FilterNonLinearMedian,
            IPAlgorithms.FilterNonLinearUnsharpen,
            IPAlgorithms.FilterNonLinearISEF,
            IPAlgorithms.FilterNonLinearHighboost,
            IPAlgorithms.FilterNonLinearHighboost2,
            IPAlgorithms.FilterSpectralLaplace,
            IPAlgorithms.FilterSpectralLoG,
            IPAlgorithms.FilterSpectralBandpass,
            IPAlgorithms.FilterSpectralLowpass,
            IPAlgorithms.FilterSpectralHighpass,
            IPAlgorithms.FilterSpectralSmoothBandpass,
            IPAlgorithms.FilterSpectralSmoothLowpass,
            IPAlgorithms.FilterSpectralSmoothHighpass,
            IPAlgorithms.EdgesCanny,
            IPAlgorithms.EdgesShenCastan,
            IPAlgorithms.EdgesMarrHildreth,
            IPAlgorithms.EdgesRoberts,
            IPAlgorithms.EdgesPrewitt,
            IPAlgorithms.EdgesSobel,
            IPAlgorithms.EdgesLaplace

        };
        /// <summary>
        /// Gets an array with all algorithms which need a gray image (even applying a color image with this algorithm will require the image to be a gray image).
        /// </summary>
        /// <value>
        /// An array with all algorithms which need a gray image.
        /// </value>
        public static IPAlgorithms[] NeedGrayImg
        {
            // Returns the array itself, not a copy, so writing into it changes what NeedsGrayImg
            // reports for all callers.
            get { return needGrayImg; }
        }

        /// <summary>
        /// Determines whether the specified algorithm needs gray image.
        /// </summary>
        /// <param name="algo">The algorithm to check.</param>
        /// <returns>
        ///   <c>true</c> if the specified algorithm needs gray image.; otherwise, <c>false</c>.
        /// </returns>
        public static bool NeedsGrayImg(IPAlgorithms algo)
        {
            // Linear search over the enum values; IndexOf returns -1 when the algorithm is absent.
            return Array.IndexOf(needGrayImg, algo) != -1;
        }
    }
}
