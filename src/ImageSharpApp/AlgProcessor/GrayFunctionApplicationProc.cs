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
            // No dialog; the function is the falling curve of the LUT application, computed for
            // each pixel.
            GrayFunctionParams pars = new GrayFunctionParams();
            pars.TransFunc = v => (byte)(255 - (v * v) / 256);


            // A null image returns false; otherwise the transform is applied.
            if (img != null) { img.Apply(new FunctionApplication(pars.TransFunc)); return true; }
            else { return false; }
        }

        #endregion
    }
}
