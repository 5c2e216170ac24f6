using System;

using ImageSharp.Images;

namespace ImageSharp.Detections.EdgeDetectors.Optimal
{
    /// <summary>
    /// Implements the Marr-Hildreth edge detection operator to an image.
    /// </summary>
    internal class MarrHildrethDetector : IGrayImgApplicable
    {
        private float sigma = 1;

        public MarrHildrethDetector(float sigma)
        {
            // Sigma is clamped to at least 1, so sigma - 0.8 stays positive.
            this.sigma = Math.Max(1f, sigma);
        }

        /// <summary>
        /// Applies this detector to the given image.
        /// </summary>
        /// <param name="img"></param>
        public void Apply(ImageGray img)
        {
            // Deep copy; both scales must start from the original pixels.
            ImageGray orig = new ImageGray(img);

            marr((float)(sigma - 0.8), img);
            marr((float)(sigma + 0.8), orig);    // we need DoG image later


            // logical AND of zero crossings
            for (int i = 0; i < img.Height; i++)
            {
                for (int j = 0; j < img.Width; j++)
                {
                    // An edge is kept only where both scales show a zero crossing.
                    if (img.Data[i, j] > 0 && orig.Data[i, j] > 0)
                    {
                        img.Data[i, j] = 255;
                    }
                    else
                    {
                        img.Data[i, j] = 0;
                    }
                }
            }
        }

        // =========================================
        // Helper functions
        // =========================================

        // norm: Euclidean norm of a vector [x,y]
        private float norm(float x, float y)
        {
            return (float)Math.Sqrt(x * x + y * y);
        }

        // distance: Distance between two points [x1,y1] amd [x2,y2]
        private float distance(float x1, float y1, float x2, float y2)
        {
            return norm(x1 - x2, y1 - y2);
        }

        // =========================================
        // marr: Marr-Hildreth edge detection code
        // =========================================
        // Inputs:	sigma: sigma of Gaussian
        //			img contains the input image.
        //
        // Outputs:	img contains the first derivative image.
        //			grad contains the gradient image. (same as img)
        private void marr(float sigma, ImageGray img)
        {
            int halfMaskWidth;
            int maskWidth;
            float[,] tempImgData = new float[img.Height, img.Width];	// used as temporary

            // (1) Determine the convolution mask.
            halfMaskWidth = (int)(3.35 * sigma + .33);
            maskWidth = 2 * halfMaskWidth + 1;
            float[,] lapGaussMask = new float[maskWidth, maskWidth];

            for (int i = 0; i < maskWidth; i++)
            {
                for (int j = 0; j < maskWidth; j++)
                {
                    // The Laplacian of Gaussian depends only on the distance to the mask centre,
                    // which makes the mask radially symmetric.
                    lapGaussMask[i, j] = lapOfGauss(distance(i, j, halfMaskWidth, halfMaskWidth), sigma);
                }
            }

            // (2) Convolve the image with the mask
            convolution(img, lapGaussMask, tempImgData);

            // (3) Zero crossing detection
            zero_cross(tempImgData, img);
        }


        // =========================================
        // Gaussian Mask: Get Gauss from [1]
        // Ignoring the constant part and without [2]
        // limits. The array contains values for
        // positive x only (so that they are automatically
        // symmetric arround the Y axis)
        // =========================================
        // The normalization term 1 / (2 * PI * sigma^2), but it is more convenient
        // to have the Gaussian go to unity at the origin...
        private float gauss(float x, float sigma)
        {
            return (float)Math.Exp(-x * x / (2d * sigma * sigma));
        }

        // mean: Gaussian averaged over area 1x1
        private float meanGauss(float x, float sigma)
        {
            double Gauss = (gauss(x, sigma) + gauss((float)(x + 0.5), sigma) + gauss((float)(x - 0.5), sigma)) / 3;
            return (float)(Gauss / (2 * Math.PI * sigma * sigma));
        }

        // Laplacian of Gaussian
        private float lapOfGauss(float x, float sigma)
        {
            float G = gauss(x, sigma);
            return (((x * x - 2f * sigma * sigma) / (sigma * sigma * sigma * sigma)) * G);
        }

        // Convolution : convolves an image using a mask.
        // Since the convolution is with a square mask, this convolution function
        // is not separable, hence we have to perform the convolution over the
        // square mask.
        // Inputs:	'img' is the image.
        //			'mask' is the square mask.
        // Output: res	
        private void convolution(ImageGray img, float[,] mask, float[,] res)
        {
            int xoff = mask.GetLength(0) / 2;
            int yoff = mask.GetLength(1) / 2;

            int x, y;
            float sum;

            for (int i = 0; i < img.Height; i++)
            {			// Go through each point in the image.
                for (int j = 0; j < img.Width; j++)
                {
                    sum = 0;
                    for (int k = 0; k < mask.GetLength(0); k++)
                    {			// Go through the points in the mask.
                        x = i - xoff + k;		// Calculate the x and y coords of the point in the image
                        // Mask taps that fall outside the image are dropped, which is the same as
                        // zero padding.
                        if (x >= 0 && x < img.Height)
                        {			// wish to convolve with.
                            for (int m = 0; m < mask.GetLength(1); m++)
                            {
                                y = j - yoff + m;
                                if (y >= 0 && y < img.Width)
                                {
                                    sum += mask[k, m] * img.Data[x, y];
                                }
                            }
                        }
                    }

                    res[i, j] = sum;
                }
            }
        }


        // =========================================
        // Zero Crossing Detection
        // =========================================
        private void zero_cross(float[,] lapImg, ImageGray img)
        {
            // The one-pixel border has no neighbours on all sides and is cleared, so the AND in
            // Apply never marks it.
            Array.Clear(img.Data, 0, img.Data.Length);
            for (int i = 1; i < img.Height - 1; i++)
            {
                for (int j = 1; j < img.Width - 1; j++)
                {
                    img.Data[i, j] = 0;
                    // A crossing is a strict sign change across any of the four lines through the
                    // pixel; exact zeros never count.
                    if (lapImg[i - 1, j] * lapImg[i + 1, j] < 0 ||
                        lapImg[i, j - 1] * lapImg[i, j + 1] < 0 ||
                        lapImg[i + 1, j - 1] * lapImg[i - 1, j + 1] < 0 ||
                        lapImg[i - 1, j - 1] * lapImg[i + 1, j + 1] < 0)
                    {
                        img.Data[i, j] = 255;
                    }
                }
            }
        }
    }
}
