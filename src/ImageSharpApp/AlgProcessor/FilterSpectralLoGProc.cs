/*
 * Applies a spectral Laplacian of Gaussian to a gray image with a sigma chosen in a dialog;
 * cancelling returns false and leaves the image unfiltered.
 */
using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.Filtering.Spectral;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Beschreibung für FilterSpectralLoGProc.
	/// </summary>
	internal class FilterSpectralLoGProc : AlgGrayImgProcessor
	{
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            FilterSpectralLoGForm form = new FilterSpectralLoGForm(pars);
            if (form.ShowDialog() == DialogResult.OK)
            {
                pars = form.Params;
                img.Apply(new LaplacianOfGaussianSpectral(pars.Sigma));
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Persists between calls so the dialog reopens with the last accepted sigma.
        /// </summary>
        private FilterSpectralLoGParams pars = new FilterSpectralLoGParams();
	}
}
