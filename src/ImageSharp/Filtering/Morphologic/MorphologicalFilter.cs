using ImageSharp.Images;

namespace ImageSharp.Filtering.Morphologic
{
    /// <summary>
    /// Abstract base class for different filters that work in morphologic
    /// domain.
    /// </summary>
    /// <remarks>
    /// For a general theory on mathematical morphology, see:
    /// http://en.wikipedia.org/wiki/Mathematical_morphology
    /// http://en.wikipedia.org/wiki/Erosion_(morphology)
    /// http://en.wikipedia.org/wiki/Dilation_(morphology)
    /// http://en.wikipedia.org/wiki/Opening_(morphology)
    /// http://en.wikipedia.org/wiki/Closing_(morphology)
    /// </remarks>
    internal abstract class MorphologicalFilter : IFilter, IGrayImgApplicable
    {
        #region Constructors

        /// <summary>
        /// Abstract with a protected constructor, so only derived filters create instances. It adds
        /// no state.
        /// </summary>
        protected MorphologicalFilter()
        {
        }

        #endregion

        #region IFilter implementation

        /// <summary>
        /// Returns nothing, so a derived filter must write its result into img itself.
        /// </summary>
        public abstract void Apply(ImageGray img);

        #endregion
    }
}
