/*
 * Applies local histogram equalization with a mask width chosen in a dialog, keeping the accepted
 * parameters for the next call.
 */
using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.HistOps;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Beschreibung f√ľr GrayHistLocalEqualizationProc.
	/// </summary>
	internal class GrayHistLocalEqualizationProc : AlgGrayImgProcessor
	{
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            GrayHistLocalEqForm form = new GrayHistLocalEqForm(pars);
            if (form.ShowDialog() == DialogResult.OK)
            {
                pars = form.Params;
                img.Apply(new HistLocalEqualization(pars.MaskWidth));
                return true;
            }

            // Reached only when the dialog is not confirmed; no equalization happens then.
            return false;
        }

        #endregion

        private GrayHistLocalEqParams pars = new GrayHistLocalEqParams();
	}
}
