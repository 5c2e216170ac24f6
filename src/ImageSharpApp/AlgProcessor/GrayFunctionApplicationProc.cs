using System.Windows.Forms;

using ImageSharp.Images;
using ImageSharp.GrayValueTransforms;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
    /// <summary>
    /// Funktions-Anwendung.
    /// </summary>
    internal class GrayFunctionApplicationProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            // The parameters are used as constructed, with no dialog.
            GrayFunctionParams pars = new GrayFunctionParams();


            // A null image returns false; otherwise the transform is applied.
            if (img != null) { img.Apply(new FunctionApplication(pars.TransFunc)); return true; }
            else { return false; }
        }

        #endregion
    }
}
