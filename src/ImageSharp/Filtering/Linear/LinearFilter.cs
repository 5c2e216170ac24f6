/*
 * Convolves a grayscale image in place with a rectangular kernel. Neighbours are read from a
 * snapshot of the original pixels, and each sum is rescaled into 0..255 using totals of the
 * kernel's absolute and negative weights.
 */
using System;
using ImageSharp.Images;

namespace ImageSharp.Filtering.Linear
{
    class LinearFilter : IFilter, IGrayImgApplicable
    {
        // Attributes

        protected double[,] filterMatrix;

        //==================================================================================================================
        //==================================================================================================================

        // Constructors

        public double[,] FilterMatrix
        {
            // Returns the stored array itself, so changes made through it alter later Apply calls.
            get { return filterMatrix; }
        }

        public LinearFilter(double[,] matrix)
        {
            // Keeps the caller's array itself, not a copy.
            filterMatrix = matrix;
        }

        public LinearFilter(int[,] matrix)
        {
            // Widens each int weight into a new double array of the same shape.
            filterMatrix = new double[matrix.GetLength(0), matrix.GetLength(1)];

            for (int r = 0; r < matrix.GetLength(0); r++)
                for (int c = 0; c < matrix.GetLength(1); c++)
                    filterMatrix[r, c] = matrix[r, c];
        }


        //==================================================================================================================
        //==================================================================================================================

        // Methods

        // Convolution
        public virtual void Apply(ImageGray img)
        {
            // Sums read from this snapshot, so pixels already written in this pass don't feed
            // later ones.
            byte[,] orig = (byte[,])img.Data.Clone();

            // Normalization and rounding
            double f_sum = 0;
            double f_negsum = 0;
            // With positive weights totalling P and negative weights totalling N, raw sums lie in
            // -255N..255P, and (sum + 255N)/(P+N) maps that span onto 0..255; a 3x3 kernel of ones
            // gives f_sum 9 and f_negsum 0, which yields the plain mean.
            for (int r = 0; r < filterMatrix.GetLength(0); r++)
                for (int c = 0; c < filterMatrix.GetLength(1); c++)
                {
                    f_sum += Math.Abs(filterMatrix[r, c]);
                    if (filterMatrix[r, c] < 0)
                        f_negsum -= filterMatrix[r, c];
                }

            for (int r = 0; r < img.Height; r++)
                for (int c = 0; c < img.Width; c++)
                {
                    double sum = 0;

                    for (int i = 0; i < filterMatrix.GetLength(0); i++)
                        for (int j = 0; j < filterMatrix.GetLength(1); j++)
                        {
                            // The kernel centre is at index length/2, so a 3-wide kernel spans
                            // c-1..c+1 and a 4-wide one spans c-2..c+1; neighbours outside the
                            // image add nothing.
                            int col = c + j - filterMatrix.GetLength(1) / 2;
                            int row = r + i - filterMatrix.GetLength(0) / 2;

                            if ((col >= 0) && (col < img.Width) && (row >= 0) && (row < img.Height))
                                sum += orig[row, col] * filterMatrix[i, j];
                        }

                    // An all-zero kernel leaves the pixel unchanged; the byte cast truncates any
                    // fraction.
                    if (f_sum != 0)
                        img.Data[r, c] = (byte)((sum + 255 * f_negsum) / f_sum);
                }
        }
    }
}
