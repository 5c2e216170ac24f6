/*
 * Lets the user pick a cutoff and smoothing width for a spectral high-pass filter, then applies it
 * to the grayscale image. It returns true only when the dialog is confirmed.
 */
using ImageSharp.Filtering.Spectral;
using ImageSharp.Images;
using ImageSharpApp.AlgProcessor.Forms;
using System.Windows.Forms;


namespace ImageSharpApp.AlgProcessor
{
    class FilterSpectralSmoothHighpassProc : AlgGrayImgProcessor
    {
        FilterSpectralSmoothHighpassParams pars = new FilterSpectralSmoothHighpassParams();

        public override bool Apply(ImageGray img)
        {
            // SetRanges receives this image's size before the form is built, so the stored
            // parameters are prepared for the current image on every call.
            pars.SetRanges(img.Width, img.Height);
            FilterSpectralSmoothHighpassForm f = new FilterSpectralSmoothHighpassForm(pars);
            if (f.ShowDialog() == DialogResult.OK)
            {
                pars = f.Params;
                img.Apply(new SmoothHighpassFilter(pars.Cutoff, pars.Omega));
                return true;
            }
            return false;
        }
    }
}
