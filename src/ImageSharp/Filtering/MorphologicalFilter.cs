/*
 * Abstract base whose subclasses must supply Apply for grayscale images.
 */
using ImageSharp.Images;

namespace ImageSharp.Filtering
{
    abstract class MorphologicalFilter : IFilter, IGrayImgApplicable
    {
        public abstract void Apply(ImageGray img);
    }
}
