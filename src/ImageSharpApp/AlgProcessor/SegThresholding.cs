/*
 * Two binarizations of gray images: thresholding with a value chosen in a dialog, and Otsu
 * thresholding, which needs no input and always reports success.
 */
using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.Segmentations.Binarizations;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
    /// <summary>
    /// Schwellwert-Segmentierung.
    /// </summary>
    internal class SegThresholdingProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            SegThresholdingForm form = new SegThresholdingForm(pars);
            // Cancel returns false without thresholding.
            if (form.ShowDialog() == DialogResult.OK)
            {
                pars = form.Params;
                img.Apply(new Thresholding(pars.Threshold));
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Holds the last accepted threshold so the dialog reopens with it.
        /// </summary>
        private SegThreshParams pars = new SegThreshParams();
    }

    /// <summary>
    /// Otsu-Schwellwert.
    /// </summary>
	internal class SegOtsuThresholdingProc : AlgGrayImgProcessor
	{
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            // OtsuThresholding is constructed without arguments.
            img.Apply(new OtsuThresholding());
            return true;
        }

        #endregion
    }
}
