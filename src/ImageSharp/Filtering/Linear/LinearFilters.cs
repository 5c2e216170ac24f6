/*
 * Builds fixed 3x3 convolution masks and wraps each in a LinearFilter. Every property getter
 * creates a new mask array and a new filter, so callers never share one instance.
 * AdaptiveGaussFilter takes its mask from MathCalc.GaussMask for a given sigma, and the
 * AdaptiveGauss property passes sigma 1.
 */
using ImageSharp.Maths;

namespace ImageSharp.Filtering.Linear
{
    /// <summary>
    /// Defined filters.
    /// </summary>
    sealed class LinearFilters
    {
        public static AdaptiveGaussFilter AdaptiveGauss
        {
            get { return new AdaptiveGaussFilter(1);  }
        }

        public static LinearFilter Gaussian
        {
            get 
            {
                double[,] gaussian = { { 1, 2, 1}, 
                             { 2, 4, 2}, 
                             { 1, 2, 1} };
                return new LinearFilter(gaussian); 
            }
        }

        public static LinearFilter Lowpass
        {
            get
            {
                double[,] lowpass = { { 1, 1, 1}, 
                             { 1, 1, 1}, 
                             { 1, 1, 1} };
                return new LinearFilter(lowpass);
            }
        }

        public static LinearFilter Highpass
        {
            get
            {
                double[,] highpass = { { -1, -1, -1}, 
		    		 { -1,  8, -1}, 
		    		 { -1, -1, -1} };
                return new LinearFilter(highpass);
            }
        }

        public static LinearFilter Highboost
        {
            get
            {
                //edges weighting
                double edgesWeighting = 2;
                double[,] highfavor = { { -1, -1, -1}, 
				   { -1,  0, -1}, 
				   { -1, -1, -1} };
                // With edgesWeighting 2 the centre becomes 9 * 2 - 1 = 17, so the weights sum to
                // 17 - 8 = 9. Each extra unit of weighting adds 9 to the centre.
                highfavor[1, 1] = 9 * edgesWeighting - 1;
                return new LinearFilter(highfavor);
            }
        }

        public static LinearFilter Laplacian
        {
            get
            {
                double[,] lplmask = { { 0, -1,  0}, 
				  { -1,  4, -1}, 
				  { 0, -1,  0} };
                return new LinearFilter(lplmask);
            }
        }

        public static LinearFilter LaplacianSharpen
        {
            get
            {
                // The Laplacian mask with 1 added to the centre (4 + 1 = 5), so its weights sum to
                // 1 instead of 0.
                double[,] lplsharpen = { { 0, -1,  0}, 
				    { -1,  5, -1}, 
				    { 0, -1,  0} };
                return new LinearFilter(lplsharpen);
            }
        }

    }

    class AdaptiveGaussFilter : LinearFilter
    {
        /// <summary>
        /// Uses sigma 1, the same mask that the AdaptiveGauss property builds.
        /// </summary>
        public AdaptiveGaussFilter()
            :base(MathCalc.GaussMask(1))
        {
        }

        public AdaptiveGaussFilter(double sigma)
            : base(MathCalc.GaussMask(sigma))
        {
        }
    }
}
