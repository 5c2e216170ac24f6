/*
 * Equalizes a gray image's histogram; there are no settings, so the result is always true.
 */
using ImageSharp.Images;
using ImageSharp.HistOps;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Beschreibung f√ľr GrayHistEqualizationProc.
	/// </summary>
	internal class GrayHistEqualizationProc : AlgGrayImgProcessor
    {
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            img.Apply(new HistEqualization());
            return true;
        }

        #endregion
    }
}
