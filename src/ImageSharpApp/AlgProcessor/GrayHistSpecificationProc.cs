/*
 * Applies HistSpecGauss with the fixed argument 50f to a gray image, without a dialog.
 */
using ImageSharp.Images;
using ImageSharp.HistOps;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Beschreibung f√ľr GrayHistSpecificationProc.
	/// </summary>
	internal class GrayHistSpecificationProc : AlgGrayImgProcessor
	{
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            GrayHistSpecParams pars = new GrayHistSpecParams();

            // A null image gives false.
            if (img != null) { img.Apply(new HistSpecGauss(50f)); return true; }
            else { return false; }
        }

        #endregion
    }
}
