using ImageSharp.Images;

namespace ImageSharpApp.AlgProcessor
{
    /// <summary>
    /// Basisklasse für Algorithmen, die nur auf Grauwertbilder angewendet werden.
    /// </summary>
    internal abstract class AlgGrayImgProcessor : IAlgProcessor
    {
        /// <summary>
        /// Called only after the image is known to be grey.
        /// </summary>
        public abstract bool Apply(ImageGray img);

        #region IAlgProcessor Member

        public bool Apply(IImage img)
        {
            // Non-grey images are refused with false and left unchanged.
            if (!(img is ImageGray)) { return false; }
            return Apply(img as ImageGray);
        }

        #endregion
    }
}
