using System;
using ImageSharp.Images;
using ImageSharp;
using ImageSharp.Maths;

namespace ImageSharp.Filtering
{
    class LinearFilter : IFilter, IGrayImgApplicable
    {
        protected double[,] filterMatrix = null;
        public double[,] FilterMatrix
        {
            get { return filterMatrix; }
        }

        public LinearFilter(double[,] matrix)
        {
            filterMatrix = matrix;
        }

        /// <summary>
        /// constructor which creates a filtermatrix from int vals, 
        /// but internally saves them as double ones.
        /// </summary>
        /// <param name="matrix"></param>
        public LinearFilter(int[,] matrix)
        {
            filterMatrix = new double[matrix.GetLength(0), matrix.GetLength(1)];
            for (int y = 0; y < matrix.GetLength(0); y++)
                for (int x = 0; x < matrix.GetLength(1); x++)
                    filterMatrix[y, x] = matrix[y, x];
        }

        public virtual void Apply(ImageGray img)
        {
            // Neighbours are read from this snapshot, so pixels already written in this pass do
            // not feed later ones.
            byte[,] data = (byte[,])img.Data.Clone();
            double divider = 0;
            double offset = 0;
            for (int y = 0; y < filterMatrix.GetLength(0); y++)
                for (int x = 0; x < filterMatrix.GetLength(1); x++)
                {
                    // The divider is the sum of absolute weights and the offset is the sum of
                    // negative weights; (res + 255*offset)/divider maps the possible range onto
                    // 0..255. For Highpass, divider 16 and offset 8 put a flat area at 127.
                    divider += Math.Abs(filterMatrix[y, x]);
                    if (filterMatrix[y, x] < 0)
                    {
                        offset -= filterMatrix[y, x];
                    }
                }
            for (int i=0;i<img.Height;i++)
            {
                for(int j=0;j<img.Width;j++)
                {
                    double res = 0;
                    for (int y = 0; y < filterMatrix.GetLength(0); y++)
                        for (int x = 0; x < filterMatrix.GetLength(1); x++)
                        {
                            // The kernel centre is at (rows/2, cols/2); odd sizes are assumed.
                            int xx = j + x - filterMatrix.GetLength(1) / 2;
                            int yy = i + y - filterMatrix.GetLength(0) / 2;
                            // Neighbours outside the image contribute nothing, so border pixels
                            // get a smaller sum that is still divided by the full divider.
                            if(xx>=0&&xx<img.Width&&yy>=0&&yy<img.Height)
                                res += data[yy,xx] * filterMatrix[y,x];
                        }
                    // An all-zero kernel leaves the image unchanged.
                    if(divider!=0)
                        img.Data[i,j] = (byte)((res + 255 * offset) / divider);
                }
            }
        }
    }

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
                double[,] gaussiantest = { { 1, 2, 1}, 
                             { 2, 4, 2}, 
                             { 1, 2, 1} };
                return new LinearFilter(gaussiantest); 
            }
        }

        public static LinearFilter Lowpass
        {
            get
            {
                double[,] lowpasstest = { { 1, 1, 1}, 
                             { 1, 1, 1}, 
                             { 1, 1, 1} };
                return new LinearFilter(lowpasstest);
            }
        }

        public static LinearFilter Highpass
        {
            get
            {
                double[,] highpasstest = { { -1, -1, -1}, 
		    		 { -1,  8, -1}, 
		    		 { -1, -1, -1} };
                return new LinearFilter(highpasstest);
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
                // Centre weight 9*2-1 = 17 with eight -1 neighbours makes the weights sum to 9.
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
                double[,] lplsharpen = { { 0, -1,  0}, 
				    { -1,  5, -1}, 
				    { 0, -1,  0} };
                return new LinearFilter(lplsharpen);
            }
        }

    }

    class AdaptiveGaussFilter : LinearFilter
    {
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
