using System.Drawing.Imaging;
using ImageSharp.Images;

namespace ImageSharp.HistOps
{
    class HistogramOps
    {
        #region Methods

        /// <summary>
        /// Calculates the histogram of a gray image.
        /// </summary>
        /// <param name="img">The image to get the histogram from.</param>
        /// <returns>The histogram of the image.</returns>
        public static int[] CalcHist(ImageGray img)
        {
            int[] hist = new int[256];
            for (int y = 0; y < img.Height; y++)
            {
                for (int x = 0; x < img.Width; x++)
                {
                    // The byte value indexes the 256 bins directly, one count per pixel.
                    hist[img.Data[y, x]]++;
                }
            }
            return hist;
        }


        /// <summary>
        /// Calculates the cumulative histogram of a gray image.
        /// </summary>
        /// <param name="img">The image to get the cumulative histogram from.</param>
        /// <returns>The cumulative histogram of the image.</returns>
        public static int[] CalcCumulativeHist(ImageGray img)
        {
            int[] hist = CalcHist(img);
            // An in-place prefix sum, so hist[255] ends up equal to the pixel count, for example
            // 100 for a 10x10 image.
            for (int i = 1; i <= 255; i++)
            {
                hist[i] += hist[i - 1];
            }
            return hist;
        }


        /// <summary>
        /// Calculates the cumulative histogram of a given histogram.
        /// </summary>
        /// <param name="hist">The histogram.</param>
        /// <returns>The cumulative histogram of the given histogram.</returns>
        public static int[] CalcCumulativeHist(int[] hist)
        {
            // Only indices 0..255 are filled, so hist needs at least 256 entries. Any entries
            // beyond that stay zero.
            int[] result = new int[hist.Length];
            result[0] = hist[0];
            for (int i = 1; i <= 255; i++)
            {
                result[i] = result[i - 1] + hist[i];
            }
            return result;
        }

        #endregion Methods
    }
}
