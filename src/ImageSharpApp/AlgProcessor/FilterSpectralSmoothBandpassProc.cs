/*
 * Lets the user pick two band edges and two smoothing widths for a spectral band-pass filter, then
 * applies it to the grayscale image. It returns true only when the dialog is confirmed.
 */
using ImageSharp.Filtering.Spectral;
using ImageSharp.Images;
using ImageSharpApp.AlgProcessor.Forms;
using System.Windows.Forms;


namespace ImageSharpApp.AlgProcessor
{
    class FilterSpectralSmoothBandpassProc : AlgGrayImgProcessor
    {
        FilterSpectralSmoothBandpassParams pars = new FilterSpectralSmoothBandpassParams();

        public override bool Apply(ImageGray img)
        {
            // SetRanges receives this image's width and height before the form is built, so the
            // parameter set is prepared for the current image on every call.
            pars.SetRanges(img.Width, img.Height);
            FilterSpectralSmoothBandpassForm f = new FilterSpectralSmoothBandpassForm(pars);
            if (f.ShowDialog() == DialogResult.OK)
            {
                pars = f.Params;
                img.Apply(new SmoothBandpassFilter(pars.Min, pars.Omega1, pars.Max, pars.Omega2));
                return true;
            }
            return false;
        }
    }
}
