/*
 * Binarizes a gray image with ADBinarization, using the GCells value of a newly created
 * SegADBParams, so no dialog is involved.
 */
using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.Segmentations.Binarizations;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Beschreibung f√ľr SegAcDisunionProc.
	/// </summary>
	internal class SegADBProc : AlgGrayImgProcessor
	{
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            SegADBParams pars = new SegADBParams();

            // A null image returns false; otherwise the result is true.
            if (img != null) { img.Apply(new ADBinarization(pars.GCells)); return true; }
            else { return false; }
        }

        #endregion
    }
}
