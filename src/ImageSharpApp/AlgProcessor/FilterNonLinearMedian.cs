/*
 * Wraps nonlinear filters for gray images behind the AlgGrayImgProcessor entry point. The median
 * and second highboost filters run without input. Unsharp masking, ISEF and highboost each open a
 * form seeded with parameters held in a field. On OK they store the form's values and apply the
 * filter; on cancel they return false without filtering.
 */
using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.Filtering.NonLinear;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
    /// <summary>
    /// Median-Filterung des Bildes.
    /// </summary>
    internal class FilterNonLinearMedianProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            FilterNonLinMedianParams pars = new FilterNonLinMedianParams();

            // Only a null image yields false; the median filter is built without settings.
            if (img != null)
            {
                img.Apply(new MedianFilter());
                return true;
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Nicht-linearer Unsharp-Maske Filter.
    /// </summary>
    internal class FilterNonLinearUnsharpenProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            FilterNonLinUnsharpForm form = new FilterNonLinUnsharpForm(pars);
            if (form.ShowDialog() == DialogResult.OK)
            {
                pars = form.Params;
                // Sigma and Intensity both come from the accepted form and are kept for the next
                // dialog.
                img.Apply(new UnsharpMasking(pars.Sigma, pars.Intensity));
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Kept per processor instance so the dialog remembers the last accepted settings.
        /// </summary>
        private FilterNonLinUnsharpParams pars = new FilterNonLinUnsharpParams();
    }

    /// <summary>
    /// Nicht-linearer ISEF-Filter.
    /// </summary>
    internal class FilterNonLinearISEFProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            FilterNonLinISEFForm form = new FilterNonLinISEFForm(pars);
            if (form.ShowDialog() == DialogResult.OK)
            {
                pars = form.Params;
                // The smoothing factor alone configures the filter.
                img.Apply(new ISEFFilter(pars.SmoothingFactor));
                return true;
            }
            return false;
        }

        #endregion

        private FilterNonLinISEFParams pars = new FilterNonLinISEFParams();
    }

    /// <summary>
    /// Traditioneller nicht-linearer Highboost-Filter.
    /// </summary>
    internal class FilterNonLinearHighboostProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            FilterNonLinHighboostForm form = new FilterNonLinHighboostForm(pars);
            if (form.ShowDialog() == DialogResult.OK)
            {
                pars = form.Params;
                // Only sigma is passed, even though the dialog returns a whole params object.
                img.Apply(new HighboostFilter(pars.Sigma));
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        private FilterNonLinHighboostParams pars = new FilterNonLinHighboostParams();
    }

    /// <summary>
    /// Highboost-Filter mit 2. nicht-linearem Highboost-Filter.
    /// </summary>
    internal class FilterNonLinearHighboost2Proc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            // Constructed with no arguments, so no dialog is needed and the result is always true.
            img.Apply(new HighboostFilter2());
            return true;
        }

        #endregion
    }
}
