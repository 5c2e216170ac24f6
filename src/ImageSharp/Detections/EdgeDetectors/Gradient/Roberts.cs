using ImageSharp.Filtering.Linear;
using ImageSharp.Images;

namespace ImageSharp.Detections.EdgeDetectors.Gradient
{
    /// <summary>
    /// Roberts edge detector: the image becomes its Roberts gradient magnitude.
    /// </summary>
    internal class Roberts : IGrayImgApplicable
    {
        public void Apply(ImageGray img)
        {
            img.Apply(GradientFilters.Roberts);
        }
    }
}
