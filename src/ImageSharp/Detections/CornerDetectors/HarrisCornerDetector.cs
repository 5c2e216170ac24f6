using System;
using ImageSharp.Images;

namespace ImageSharp.Detections.CornerDetectors
{
    /// <summary>
    /// Plugs into the gray-image pipeline through IGrayImgApplicable, the same way HistEqualization
    /// does.
    /// </summary>
    class HarrisCornerDetector : IGrayImgApplicable
    {
        #region Methods

        /// <summary>
        /// Applies the method to the given image.
        /// </summary>
        /// <param name="img">The image to process.</param>
        public void Apply(ImageGray img)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion Methods
    }
}
