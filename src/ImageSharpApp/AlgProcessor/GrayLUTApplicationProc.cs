/*
 * Fills a lookup table with a falling curve and applies it to a gray image, without a dialog.
 */
using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.GrayValueTransforms;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
    /// <summary>
    /// LUT-Anwendung.
    /// </summary>
    internal class GrayLUTApplicationProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            GrayLUTParams pars = new GrayLUTParams();
            // Entry i gets 255 − i²/Length in integer arithmetic; with 256 entries, i = 128 gives
            // 255 − 16384/256 = 191.
            for (int i = 0; i < pars.LUT.Length; i++) { pars.LUT[i] = (byte)(255 - (i * i) / pars.LUT.Length); }

            if (img != null) { img.Apply(new LUTApplication(pars.LUT)); return true; }
            else { return false; }
        }

        #endregion
    }
}
