/*
 * Wraps linear smoothing and sharpening filters as processors for gray images, each reached
 * through AlgGrayImgProcessor, whose Apply(IImage) rejects non-gray input before these overrides
 * run. Most apply a fixed filter from LinearFilters and report success. The adaptive Gaussian
 * first asks for sigma in a dialog and keeps the accepted parameters. The user-defined filter
 * takes its matrix from a new FilterLinearParams.
 */
using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.Filtering.Linear;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
    /// <summary>
    /// Lineare Filter: Gau√üscher Gl√§ttungsfilter.
    /// </summary>
    internal class FilterLinearGaussProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        /// <summary>
        /// No parameters to ask for, so the result is true whenever the filter is applied.
        /// </summary>
        public override bool Apply(ImageGray img)
        {
            img.Apply(LinearFilters.Gaussian);
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Gau√üscher, adaptiver Gl√§ttungsfilter.
    /// </summary>
    internal class FilterLinearAdaptiveGaussProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            // The form starts from the last accepted parameters; on cancel no filter is applied
            // and false is returned.
            FilterAdapGaussForm form = new FilterAdapGaussForm(pars);
            if (form.ShowDialog() == DialogResult.OK)
            {
                pars = form.Params;
                img.Apply(new AdaptiveGaussFilter(pars.Sigma));
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Lives as long as this processor, so each dialog reopens with the values accepted last
        /// time.
        /// </summary>
        private FilterAdapGaussParams pars = new FilterAdapGaussParams();
    }

    /// <summary>
    /// Traditioneller Tiefpass-Filter.
    /// </summary>
    internal class FilterLinearLowpassProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            img.Apply(LinearFilters.Lowpass);
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Traditioneller Hochpass-Filter.
    /// </summary>
    internal class FilterLinearHighpassProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            img.Apply(LinearFilters.Highpass);
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Traditioneller Highboost-Filter.
    /// </summary>
    internal class FilterLinearHighboostProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            img.Apply(LinearFilters.Highboost);
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Diskreter Laplace-Operator.
    /// </summary>
    internal class FilterLinearLaplacianProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            img.Apply(LinearFilters.Laplacian);
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Laplace-Operator zum R√§nder sch√§rfen.
    /// </summary>
    internal class FilterLinearLaplacianSharpenProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            img.Apply(LinearFilters.LaplacianSharpen);
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Linearer Filter mit Benutzer definierter FilterMatrix.
    /// </summary>
    internal class FilterLinearUserDefinedProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            // A new params object is made on every call, so the matrix is whatever
            // FilterLinearParams starts with, and no dialog is shown.
            FilterLinearParams pars = new FilterLinearParams();

            // Through the base Apply(IImage), a null image already fails the ImageGray test, so
            // this check matters only for direct calls.
            if (img != null) { img.Apply(new LinearFilter(pars.FilterMatrix)); return true; }
            else { return false; }
        }

        #endregion
    }
}
