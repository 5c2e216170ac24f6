/*
 * Second-derivative edge detection for grayscale images, done entirely by passing the image to the
 * predefined Laplacian linear filter.
 */
using ImageSharp.Filtering.Linear;
using ImageSharp.Images;


namespace ImageSharp.Detections.EdgeDetectors.Derivative2
{
    //###########################################################################
    //# Лапласиан
    internal class Laplace : IGrayImgApplicable
    {
        public void Apply(ImageGray img)
        {
            img.Apply(LinearFilters.Laplacian);
        }
    }
}
