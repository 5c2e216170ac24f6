/*
 * Applies contrast adaption to a gray image with the percentages PxPercLow and PxPercHigh from a
 * dialog; the accepted values stay in a field for the next call.
 */
using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.GrayValueTransforms;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Beschreibung f√ľr GrayContrastAdaptProc.
	/// </summary>
	internal class GrayContrastAdaptProc : AlgGrayImgProcessor
	{
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            GrayContrastAdaptForm form = new GrayContrastAdaptForm(pars);
            // Cancel returns false and applies nothing.
            if (form.ShowDialog() == DialogResult.OK)
            {
                pars = form.Params;
                img.Apply(new ContrastAdaption(pars.PxPercLow, pars.PxPercHigh));
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        private GrayContrastAdaptParams pars = new GrayContrastAdaptParams();
	}
}
