using System;
using ImageSharp.Images;

namespace ImageSharp
{
    /// <summary>
    /// Static class for performing arithmetics on images.
    /// </summary>
    /// <remarks>
    /// When performing any operation that results in data out of original
    /// image bounds: [-m, M], where m and M are minimal and maximal possible
    /// values, the result is saturated to the bounds of image data type.
    /// </remarks>
    internal class Arithmetics
    {
        /// <summary>
        /// Subtracts 2 grayscale images.
        /// </summary>
        /// <param name="img1">First image.</param>
        /// <param name="img2">Second image.</param>
        /// <returns>The difference of 2 images.</returns>
        /// <remarks>
        /// First image is minuend, second one is subtrahend.
        /// The operation is img1 minus img2.
        /// </remarks>
        public static ImageGray Sub(ImageGray img1, ImageGray img2)
        {
            // Unit factors give the plain absolute difference with no scaling.
            return Sub(img1, img2, 1.0, 1.0);
        }

        /// <summary>
        /// Subtracts 2 grayscale images.
        /// Performs preliminary scaling of original images.
        /// </summary>
        /// <param name="img1">First image.</param>
        /// <param name="img2">Second image.</param>
        /// <param name="fac1">Scaling factor for first image.</param>
        /// <param name="fac2">Scaling factor for second image.</param>
        /// <returns>The difference of 2 images.</returns>
        /// <remarks>
        /// First image is minuend, second one is subtrahend.
        /// The operation is img1 minus img2.
        /// </remarks>
        public static ImageGray Sub(ImageGray img1, ImageGray img2, 
            double fac1, double fac2)
        {
            // Mismatched sizes throw before anything is allocated. Equal sizes keep the shared
            // loop indexes in range for both inputs.
            if ((img1.Width != img2.Width) || (img1.Height != img2.Height))
            {
                throw new Exception(
                    "Images to subtract must have the same dimensions.");
            }

            ImageGray res = new ImageGray(img1.Width, img1.Height);
            
            for (int y = 0; y < img1.Height; y++)
            {
                for (int x = 0; x < img1.Width; x++)
                {
                    // The result is the absolute difference, not img1 - img2 saturated at 0: 10 -
                    // 50 gives 40. Values above 255 clamp, and the byte cast truncates fractions:
                    // factor 0.5 on 201 gives 100.5, stored as 100.
                    res.Data[y, x] = (byte)(Math.Max(Math.Min(Math.Abs(
                        fac1 * img1.Data[y, x] - fac2 * img2.Data[y, x]), 255), 0));
                }
            }

            return res;
        }

        /// <summary>
        /// Adds 2 grayscale images.
        /// </summary>
        /// <param name="img1">First image.</param>
        /// <param name="img2">Second image.</param>
        /// <returns>The sum of 2 images.</returns>
        public static ImageGray Add(ImageGray img1, ImageGray img2)
        {
            // Unit factors give the plain sum, saturated at 255.
            return Add(img1, img2, 1.0, 1.0);
        }

        /// <summary>
        /// Adds 2 grayscale images.
        /// Performs preliminary scaling of original images.
        /// </summary>
        /// <param name="img1">First image.</param>
        /// <param name="img2">Second image.</param>
        /// <param name="fac1">Scaling factor for first image.</param>
        /// <param name="fac2">Scaling factor for second image.</param>
        /// <returns>The sum of 2 images.</returns>
        public static ImageGray Add(ImageGray img1, ImageGray img2, 
            double fac1, double fac2)
        {
            if ((img1.Width != img2.Width) || (img1.Height != img2.Height))
            {
                throw new Exception(
                    "Images to subtract must have the same dimensions.");
            }

            ImageGray res = new ImageGray(img1.Width, img1.Height);

            for (int y = 0; y < img1.Height; y++)
            {
                for (int x = 0; x < img1.Width; x++)
                {
                    // Abs only matters with a negative factor: fac2 = -1 on 10 and 50 gives 40.
                    // Sums clamp at 255, so 200 + 100 stores 255.
                    res.Data[y, x] = (byte)(Math.Max(Math.Min(Math.Abs(
                        fac1 * img1.Data[y, x] + fac2 * img2.Data[y, x]), 255), 0));
                }
            }

            return res;
        }
    }
}
