using ImageSharp.Images;

namespace ImageSharp
{
    /// <summary>
    /// Implementation for image processing algorithms which are usable
    /// to processs an image in a Complex format.
    /// </summary>
    interface IComplexImgApplicable
    {
        /// <summary>
        /// Applies the algorithm on the image in the array.
        /// </summary>
        /// <param name="img">The image to process</param>
        void Apply(ImageComplex img);
    }
}
