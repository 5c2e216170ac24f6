using ImageSharp.Images;

namespace ImageSharp.GrayValueTransforms
{
    /// <summary>
    /// Class to invert the grayvalues of an image.
    /// </summary>
    class GrayValueInversion : IGrayImgApplicable
    {
        #region IGrayImgApply

        /// <summary>
        /// Replaces each gray value by its inverse, for 0 = 255, and 255 = 0.
        /// </summary>
        // simply sets each pixel value to its inverse
        public void Apply(ImageGray img)
        {
            for (int r = 0; r < img.Height; r++)
                for (int c = 0; c < img.Width; c++)
                {
                    // The result always lies between 0 and 255, so the cast never wraps around.
                    img.Data[r, c] = (byte)(255 - img.Data[r, c]);
                }
        }
        #endregion IGrayImageApply
    }
}
