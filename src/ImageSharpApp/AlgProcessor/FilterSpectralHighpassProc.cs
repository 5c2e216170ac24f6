/*
 * Runs a spectral highpass on a gray image with a cutoff chosen in a dialog that starts from the
 * last accepted value.
 */
using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.Filtering.Spectral;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Spektraler Hochpass-Filter.
	/// </summary>
	internal class FilterSpectralHighpassProc : AlgGrayImgProcessor
	{
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            // Ranges follow this image's size before the form opens, because the stored params may
            // come from an earlier, differently sized image.
            pars.SetRanges(img.Width, img.Height);
            FilterSpectralHighpassForm form = new FilterSpectralHighpassForm(pars);
            if (form.ShowDialog() == DialogResult.OK)
            {
                pars = form.Params;
                img.Apply(new HighpassSpectral(pars.Cutoff));
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        private FilterSpectralHighpassParams pars = new FilterSpectralHighpassParams();
	}
}
