/*
 * Convolves a grayscale image in place with a kernel of doubles, given directly or converted from
 * ints. Apply sums the kernel's absolute and negative weights once, then for each pixel sums
 * weighted neighbours from a copy of the original data and rescales that sum into the byte range.
 */
using System;
using ImageSharp.Images;
using ImageSharp;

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
            // Reading from this copy keeps already rewritten pixels out of later sums.
            byte[,] data = (byte[,])img.Data.Clone();
            // divider is the total absolute weight and offset the total negative weight; for a
            // kernel [-1,0,1] they are 2 and 1.
            double divider = 0;
            double offset = 0;
            for (int y = 0; y < filterMatrix.GetLength(0); y++)
                for (int x = 0; x < filterMatrix.GetLength(1); x++)
                {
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
                            // The kernel centre is at index length/2, so a 3-wide kernel reads
                            // columns j-1 to j+1; taps outside the image are skipped.
                            int xx = j + x - filterMatrix.GetLength(1) / 2;
                            int yy = i + y - filterMatrix.GetLength(0) / 2;
                            if(xx>=0&&xx<img.Width&&yy>=0&&yy<img.Height)
                                res += data[yy,xx] * filterMatrix[y,x];
                        }
                    // Shifting and dividing keeps results in 0..255: for [-1,0,1], sums from -255
                    // to 255 map to 0 to 255. An all-zero kernel leaves every pixel unchanged.
                    if(divider!=0)
                        img.Data[i,j] = (byte)((res + 255 * offset) / divider);
                }
            }
        }
    }
}
