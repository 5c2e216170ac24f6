using ImageSharp.Images;

namespace ImageSharp.HistOps
{
    class HistEqualization : IGrayImgApplicable
    {
        #region Methods

        /// <summary>
        /// Processes the image by the class' method.
        /// </summary>
        /// <param name="img">The image to apply the method on.</param>
        public void Apply(ImageGray img)
        {
            int[] cumulHist = HistogramOps.CalcCumulativeHist(img);
            // normalize each value independently by dividing through the maximum number of pixels in the image, return to [0,255]
            long sum = cumulHist[cumulHist.Length - 1];
            for (int y = 0; y < img.Height; y++)
            {
                for (int x = 0; x < img.Width; x++)
                {
                    // A pixel whose cumulative count is half the total maps to 255 * 50 / 100 =
                    // 127 by integer division, and the highest occupied gray value maps to 255.
                    img.Data[y, x] = (byte)(255L * cumulHist[img.Data[y, x]] / sum);
                }
            }
        }

        #endregion Methods
    }
}
