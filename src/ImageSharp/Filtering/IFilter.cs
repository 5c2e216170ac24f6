using ImageSharp.Images;

namespace ImageSharp.Filtering
{
    /// <summary>
    /// Interface for filters, which are applied to a gray image.
    /// </summary>
    interface IFilter
    {
        /// <summary>
        /// Applies the filter on the image.
        /// </summary>
        /// <param name="img">The image to filter</param>
        void Apply(ImageGray img);
    }
}
