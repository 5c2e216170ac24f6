using ImageSharp.Filtering.Linear;
using ImageSharp.Images;
using ImageSharp.Maths;

namespace ImageSharp.Filtering.NonLinear
{
    /// <summary>
    /// Sharpens by combining the image with its high-pass part, which is the image minus its
    /// Gaussian blur, weighted by intensity. The result replaces img.Data.
    /// </summary>
    internal class UnsharpMasking : NonLinearFilter, IGrayImgApplicable
    {
        private double sigma;
        private double intensity;

        public UnsharpMasking( double sigma, double intensity )
        {
            this.sigma = sigma;
            this.intensity = intensity;
        }

        public void Apply( ImageGray img )
        {
            // blurred image
            ImageGray blurredImg = new ImageGray( img );
            // The blur works on a copy, so img stays unblurred for the subtraction that follows.
            blurredImg.Apply( new LinearFilter( MathCalc.GaussMask( sigma ) ) );

            // obtain high pass filtered image
            ImageGray highPassFilteredImg = Arithmetics.Sub( img, blurredImg );

            // obtain sharpened image
            ImageGray sharpenedImg = Arithmetics.Add( highPassFilteredImg, img, intensity, 1 );

            // Assigned last because the subtraction and the addition above still read the
            // unchanged img.Data.
            img.Data = sharpenedImg.Data;
        }
    }

    /// <summary>
    /// A sigma of 1 is used when the parameterless constructor is called.
    /// </summary>
    internal class HighboostFilter : NonLinearFilter, IGrayImgApplicable
    {
        private double sigma = 1;

        public HighboostFilter()
        {

        }
        public HighboostFilter( double sigma )
        {
            this.sigma = sigma;
        }

        public void Apply( ImageGray img )
        {
            // blurred image
            ImageGray blurredImg = new ImageGray( img );
            blurredImg.Apply( new LinearFilter( MathCalc.GaussMask( sigma ) ) );

            // res_img := 2 * img - blurred_img
            ImageGray highPassFilteredImg = Arithmetics.Sub( img, blurredImg, 2, 1 );

            img.Data = highPassFilteredImg.Data;
        }
    }

    /// <summary>
    /// Like HighboostFilter, but blurs with the fixed LinearFilters.Gaussian mask, so there is no
    /// sigma to set.
    /// </summary>
    internal class HighboostFilter2 : NonLinearFilter, IGrayImgApplicable
    {
        public void Apply( ImageGray img )
        {
            // blurred image
            ImageGray blurredImg = new ImageGray( img );
            blurredImg.Apply( LinearFilters.Gaussian );

            // res_img := 2 * img - blurred_img
            ImageGray highPassFilteredImg = Arithmetics.Sub( img, blurredImg, 2, 1 );

            img.Data = highPassFilteredImg.Data;
        }
    }


    /// <summary>
    /// Smooths with a recursive exponential filter, first down the columns and then along the rows.
    /// The cost per pixel does not depend on smoothingFactor.
    /// </summary>
    internal class ISEFFilter : NonLinearFilter, IGrayImgApplicable
    {
        private float smoothingFactor;

        public ISEFFilter( float smoothingFactor )
        {
            this.smoothingFactor = smoothingFactor;
        }

        public void Apply( ImageGray img )
        {
            float[,] res_img = CalcISEFImg( img );

            for ( int row = 0; row < img.Height; row++ )
            {
                for ( int col = 0; col < img.Width; col++ )
                {
                    // For smoothingFactor in [0, 1) each output is a weighted mean whose weights
                    // sum to at most 1. Values stay within 0..255, and the cast only drops the
                    // fraction.
                    img.Data[row, col] = (byte) res_img[row, col];
                }
            }
        }

        public float[,] CalcISEFImg( ImageGray img )
        {
            float[,] res_img = new float[img.Height, img.Width];
            computeISEF( img.Data, res_img );
            return res_img;
        }

        /**Perform the ISEF filtering.
		 * @param x The input image
		 * @param y The output filtered image
		 */
        private void computeISEF( byte[,] x, float[,] y )
        {
            // A and B are shared by both passes. Each pass rewrites every element before reading
            // it.
            float[,] A = new float[x.GetLength( 0 ), x.GetLength( 1 )];
            float[,] B = new float[x.GetLength( 0 ), x.GetLength( 1 )];

            //filter the image using first a vertical filter, and then a horizontal filter
            applyISEFvertical( x, y, A, B );
            // y is both input and output here. This works because A and B are filled completely
            // from x before the last loops write y.
            applyISEFhorizontal( y, y, A, B );
        }

        private void applyISEFvertical( byte[,] x, float[,] y, float[,] A, float[,] B )
        {
            float k, a; //k is a normalizing factor //a is a simplification factor
            int x_num_rows = x.GetLength( 0 );
            int x_num_cols = x.GetLength( 1 );

            //Initializing k and a
            k = ( 1 - smoothingFactor ) / ( 1 + smoothingFactor );
            // These weights make the forward and backward sums add up to 1. For 0.5, k = 1/3 and a
            // = 1/6, so k/(1-0.5) + a/(1-0.5) = 2/3 + 1/3 = 1, and a flat area keeps its value.
            a = smoothingFactor * k;

            //Border conditions for forward and backward passes
            for ( int j = 0; j < x_num_cols; j++ )
            {
                A[0, j] = k * x[0, j];
                B[x_num_rows - 1, j] = a * x[x_num_rows - 1, j];
            }

            //forward pass, A
            for ( int i = 1; i < x_num_rows; i++ )
            {
                for ( int j = 0; j < x_num_cols; j++ )
                {
                    A[i, j] = k * x[i, j] + smoothingFactor * A[i - 1, j];
                }
            }

            //backward pass, B (Border condition is not included)
            for ( int i = x_num_rows - 2; i >= 0; i-- )
            {
                for ( int j = 0; j < x_num_cols; j++ )
                {
                    B[i, j] = a * x[i, j] + smoothingFactor * B[i + 1, j];
                }
            }

            //border condition
            for ( int j = 0; j < x_num_cols; j++ )
            {
                // The last row has no next row for B, so it gets only the forward sum.
                y[x_num_rows - 1, j] = A[x_num_rows - 1, j];

            }


            //last pass, A + B
            for ( int i = 0; i < x_num_rows - 1; i++ )
            {
                for ( int j = 0; j < x_num_cols; j++ )
                {
                    // B is taken from the next row so that the pixel itself is counted only once,
                    // through A.
                    y[i, j] = A[i, j] + B[i + 1, j];
                }
            }
        }

        /// <summary>
        /// Same recursion as applyISEFvertical, run along each row.
        /// </summary>
        private void applyISEFhorizontal( float[,] x, float[,] y, float[,] A, float[,] B )
        {
            float k, a; //k is a normalizing factor //a is a simplification factor
            int x_num_rows = x.GetLength( 0 );
            int x_num_cols = x.GetLength( 1 );

            //Initializing k and a
            k = ( 1 - smoothingFactor ) / ( 1 + smoothingFactor );
            a = smoothingFactor * k;

            //Boards conditions for forward and backward passes
            for ( int i = 0; i < x_num_rows; i++ )
            {
                A[i, 0] = k * x[i, 0];
                B[i, x_num_cols - 1] = a * x[i, x_num_cols - 1];
            }

            //forward pass, A
            for ( int j = 1; j < x_num_cols; j++ )
            {
                for ( int i = 0; i < x_num_rows; i++ )
                {
                    A[i, j] = k * x[i, j] + smoothingFactor * A[i, j - 1];
                }
            }

            //backward pass, B (Border condition is not included)
            for ( int j = x_num_cols - 2; j >= 0; j-- )
            {
                for ( int i = 0; i < x_num_rows; i++ )
                {
                    B[i, j] = a * x[i, j] + smoothingFactor * B[i, j + 1];
                }
            }

            //border condition
            for ( int i = 0; i < x_num_rows; i++ )
            {
                y[i, x_num_cols - 1] = A[i, x_num_cols - 1];
            }

            //last pass, A + B
            for ( int i = 0; i < x_num_rows; i++ )
            {
                for ( int j = 0; j < x_num_cols - 1; j++ )
                {
                    y[i, j] = A[i, j] + B[i, j + 1];
                }
            }
        }


    }
}
