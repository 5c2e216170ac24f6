/*
 * Applies gamma correction with Gamma and A0 from a dialog that starts from the previously
 * accepted values; cancel returns false.
 */
using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.GrayValueTransforms;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Gamma-Korrektur.
	/// </summary>
	internal class GrayGammaCorrectionProc : AlgGrayImgProcessor
	{
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            GrayGammaCorrectionForm form = new GrayGammaCorrectionForm(pars);
            if (form.ShowDialog() == DialogResult.OK)
            {
                pars = form.Params;
                img.Apply(new GammaCorrection(pars.Gamma, pars.A0));
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Keeps the last accepted settings between calls.
        /// </summary>
        private GrayGammaCorrectionParams pars = new GrayGammaCorrectionParams();
	}
}
