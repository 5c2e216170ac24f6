using ImageSharp.Images;

namespace ImageSharp.Maths
{
    /// <summary>
    /// Specifies in which direction a Discrete Fourier transform should be executed with
    /// the <see cref="FourierTransform"/> class.
    /// </summary>
    public enum FourierDirection
    {
        /// <summary>
        /// The forward direction of a Fourier transformation.
        /// </summary>
        Forward = 1,

        /// <summary>
        /// The backward direction of a Fourier transformation.
        /// </summary>
        Backward = -1
    }
}
