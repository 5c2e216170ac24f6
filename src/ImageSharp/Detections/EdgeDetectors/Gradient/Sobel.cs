using ImageSharp.Filtering.Linear;
using ImageSharp.Images;

namespace ImageSharp.Detections.EdgeDetectors.Gradient
{
    /// <summary>
    /// Sobel edge detector: the image becomes its Sobel gradient magnitude.
    /// </summary>
    internal class Sobel : IGrayImgApplicable
    {
        public void Apply(ImageGray img)
        {
            img.Apply(GradientFilters.Sobel);
        }
    }
}
