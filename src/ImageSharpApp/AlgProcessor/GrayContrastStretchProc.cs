/*
 * Stretches the gray values of a gray image through two points, each mapping an old gray value to
 * a new one chosen in a dialog.
 */
using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.GrayValueTransforms;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Beschreibung f√ľr GrayContrastStretchProc.
	/// </summary>
	internal class GrayContrastStretchProc : AlgGrayImgProcessor
	{
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            GrayContrastStretchForm form = new GrayContrastStretchForm(pars);
            if (form.ShowDialog() == DialogResult.OK)
            {
                pars = form.Params;
                // Arguments alternate old and new values: GrayOld1 to GrayNew1, then GrayOld2 to
                // GrayNew2.
                img.Apply(new ContrastStretching(pars.GrayOld1, pars.GrayNew1, pars.GrayOld2, pars.GrayNew2));
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Keeps the last accepted points for the next dialog.
        /// </summary>
        private GrayContrastStretchParams pars = new GrayContrastStretchParams();
	}
}
