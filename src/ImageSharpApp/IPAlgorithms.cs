namespace ImageSharpApp
{
    /// <summary>
    /// Defines the listing of the algorithms
    /// </summary>
    enum IPAlgorithms
    {
        /// <summary>
        /// Geometry Processing Seam Carving.
        /// </summary>
        GeoSeamCarving,
        /// <summary>
        /// Gray value contrast adaption. (image wide)
        /// </summary>
        GrayContrastAdapt,
        /// <summary>
        /// Gray value contrast stretching
        /// </summary>
        GrayContrastStretch,
        /// <summary>
        /// Gray value gamma correction
        /// </summary>
        GrayGammaCorrection,
        /// <summary>
        /// Gray lookup table application.
        /// </summary>
        GrayLUTApplication,
        /// <summary>
        /// Gray function application.
        /// </summary>
        GrayFunctionApplication,
        /// <summary>
        /// Gray image inversion.
        /// </summary>
        GrayImgInversion,
        /// <summary>
        /// Gray value histogram equalization.
        /// </summary>
        GrayHistEqualization,
        /// <summary>
        /// Gray value histogram equalization (local).
        /// </summary>
        GrayHistLocalEqualization,
        /// <summary>
        /// Gray value histogram specification.
        /// </summary>
        GrayHistSpecification,
        /// <summary>
        /// Segmentation thresholding.
        /// </summary>
        SegThresholding,
        /// <summary>
        /// Segmentation Otsu thesholding.
        /// </summary>
        SegOtsuThresholding,
        /// <summary>
        /// ADB Segmentation
        /// </summary>
        SegADB,
        /// <summary>
        /// Gauss Linear Filter Processing.
        /// </summary>
        FilterLinearGauss,
        /// <summary>
        /// Linear adaptive gauss filter.
        /// </summary>
        FilterLinearAdaptiveGauss,
        /// <summary>
        /// Linear lowpass filter.
        /// </summary>
        FilterLinearLowpass,
        /// <summary>
        /// Linear highpass filter.
        /// </summary>
        FilterLinearHighpass,
        /// <summary>
        /// Linear highboost filter.
        /// </summary>
        FilterLinearHighboost,
        /// <summary>
        /// Linear laplacian filter.
        /// </summary>
        FilterLinearLaplacian,
        /// <summary>
        /// Linear  laplacian sharpen filter.
        /// </summary>
        FilterLinearLaplacianSharpen,
        /// <summary>
        /// Linear user defined filter.
        /// </summary>
        FilterLinearUserDefined,
        /// <summary>
        /// Nonlinear median filter.
        /// </summary>
        FilterNonLinearMedian,
        /// <summary>
        /// Nonlinear unsharpen  filter.
        /// </summary>
        FilterNonLinearUnsharpen,
        /// <summary>
        /// Nonlinear ISEF filter.
        /// </summary>
        FilterNonLinearISEF,
        /// <summary>
        /// Nonlinear highboost filter.
        /// </summary>
        FilterNonLinearHighboost,
        /// <summary>
        /// Nonlinear highboost filter 2.
        /// </summary>
        FilterNonLinearHighboost2,
        /// <summary>
        /// Spectral Laplace filter.
        /// </summary>
        FilterSpectralLaplace,
        /// <summary>
        /// Spectral LoG filter.
        /// </summary>
        FilterSpectralLoG,
        /// <summary>
        /// Spectral bandpass filter.
        /// </summary>
        FilterSpectralBandpass,
        /// <summary>
        /// Spectral lowpass filter.
        /// </summary>
        FilterSpectralLowpass,
        /// <summary>
        /// Spectral highpass filter.
        /// </summary>
        FilterSpectralHighpass,
        /// <summary>
        /// Spectral smooth bandpass filter.
        /// </summary>
        FilterSpectralSmoothBandpass,
        /// <summary>
        /// Spectral smooth lowpass filter.
        /// </summary>
        FilterSpectralSmoothLowpass,
        /// <summary>
        /// Spectral smooth highpass filter.
        /// </summary>
        FilterSpectralSmoothHighpass,
        /// <summary>
        /// Canny edge detection.
        /// </summary>
        EdgesCanny,
        /// <summary>
        /// Shen castan edge detection.
        /// </summary>
        EdgesShenCastan,
        /// <summary>
        /// Marr Hildreth edge detection.
        /// </summary>
        EdgesMarrHildreth,
        /// <summary>
        /// Roberts edge detection.
        /// </summary>
        EdgesRoberts,
        /// <summary>
        /// Prewitt edge detection.
        /// </summary>
        EdgesPrewitt,
        /// <summary>
        /// Sobel edge detection.
        /// </summary>
        EdgesSobel,
        /// <summary>
        /// LaPlace edge detection.
        /// </summary>
        EdgesLaplace,
    }
}
