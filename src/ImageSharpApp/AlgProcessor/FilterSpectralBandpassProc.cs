/*
 * Runs a spectral bandpass on a gray image with a minimum and maximum chosen in a dialog, starting
 * from the previous choice.
 */
using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.Filtering.Spectral;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Bandpass-Filter.
	/// </summary>
	internal class FilterSpectralBandpassProc : AlgGrayImgProcessor
	{
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            // Ranges are set from this image's width and height before the form opens, since the
            // same params object may have served an image of another size.
            pars.SetRanges(img.Width, img.Height);
            FilterSpectralBandpassForm form = new FilterSpectralBandpassForm(pars);
            if (form.ShowDialog() == DialogResult.OK)
            {
                pars = form.Params;
                img.Apply(new BandpassSpectral(pars.Min, pars.Max));
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        private FilterSpectralBandpassParams pars = new FilterSpectralBandpassParams();
    }
}
