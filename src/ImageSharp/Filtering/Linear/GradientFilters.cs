using System;
using ImageSharp.Images;

namespace ImageSharp.Filtering.Linear
{
    /// <summary>
    /// First derivative filter: convolves the image with a mask for each direction and
    /// replaces every pixel by the gradient magnitude, kept within 0..255.
    /// </summary>
    class GradientFilter : IFilter, IGrayImgApplicable
    {
        private double[,] maskX;
        private double[,] maskY;

        public GradientFilter(double[,] maskX, double[,] maskY)
        {
            this.maskX = maskX;
            this.maskY = maskY;
        }

        public void Apply(ImageGray img)
        {
            byte[,] orig = (byte[,])img.Data.Clone();

            for (int r = 0; r < img.Height; r++)
                for (int c = 0; c < img.Width; c++)
                {
                    double gx = 0, gy = 0;

                    for (int i = 0; i < maskX.GetLength(0); i++)
                        for (int j = 0; j < maskX.GetLength(1); j++)
                        {
                            // Neighbours outside the image repeat the nearest border pixel, so a
                            // flat area gives 0 up to the border.
                            int col = Math.Max(0, Math.Min(img.Width - 1, c + j - maskX.GetLength(1) / 2));
                            int row = Math.Max(0, Math.Min(img.Height - 1, r + i - maskX.GetLength(0) / 2));

                            gx += orig[row, col] * maskX[i, j];
                            gy += orig[row, col] * maskY[i, j];
                        }

                    img.Data[r, c] = (byte)Math.Min(255, Math.Sqrt(gx * gx + gy * gy));
                }
        }
    }

    /// <summary>
    /// Defined gradient filters.
    /// </summary>
    sealed class GradientFilters
    {
        public static GradientFilter Sobel
        {
            get
            {
                double[,] sobelX = { { -1, 0, 1 },
                                     { -2, 0, 2 },
                                     { -1, 0, 1 } };
                double[,] sobelY = { { -1, -2, -1 },
                                     {  0,  0,  0 },
                                     {  1,  2,  1 } };
                return new GradientFilter(sobelX, sobelY);
            }
        }

        public static GradientFilter Prewitt
        {
            get
            {
                double[,] prewittX = { { -1, 0, 1 },
                                       { -1, 0, 1 },
                                       { -1, 0, 1 } };
                double[,] prewittY = { { -1, -1, -1 },
                                       {  0,  0,  0 },
                                       {  1,  1,  1 } };
                return new GradientFilter(prewittX, prewittY);
            }
        }

        public static GradientFilter Roberts
        {
            get
            {
                // The 2x2 Roberts cross in 3x3 masks: the centre pixel is compared with its
                // diagonal neighbours right and below.
                double[,] robertsX = { { 0, 0, 0 },
                                       { 0, 1, 0 },
                                       { 0, 0, -1 } };
                double[,] robertsY = { { 0, 0, 0 },
                                       { 0, 0, 1 },
                                       { 0, -1, 0 } };
                return new GradientFilter(robertsX, robertsY);
            }
        }
    }
}
