using ImageSharp.Filtering.Linear;
using ImageSharp.Images;

namespace ImageSharp.Detections.EdgeDetectors.Gradient
{
    /// <summary>
    /// Prewitt edge detector: the image becomes its Prewitt gradient magnitude.
    /// </summary>
    internal class Prewitt : IGrayImgApplicable
    {
        public void Apply(ImageGray img)
        {
            img.Apply(GradientFilters.Prewitt);
        }
    }
}
