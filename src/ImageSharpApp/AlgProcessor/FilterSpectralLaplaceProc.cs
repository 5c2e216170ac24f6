/*
 * Applies the spectral Laplacian to a gray image; it has no settings, so it always reports
 * success.
 */
using ImageSharp.Filtering.Spectral;
using ImageSharp.Images;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Beschreibung für FilterSpectralLaplaceProc.
	/// </summary>
	internal class FilterSpectralLaplaceProc : AlgGrayImgProcessor
	{
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            img.Apply(new LaplacianSpectral());
            return true;
        }

        #endregion
    }
}
