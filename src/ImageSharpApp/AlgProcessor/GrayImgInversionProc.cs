/*
 * Inverts the gray values of a gray image; with no settings the result is always true.
 */
using ImageSharp.Images;
using ImageSharp.GrayValueTransforms;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Beschreibung f√ľr GrayImgInversionProc.
	/// </summary>
	internal class GrayImgInversionProc : AlgGrayImgProcessor
	{
        #region AlgGrayImgProcessor Members

        public override bool Apply(ImageGray img)
        {
            img.Apply(new GrayValueInversion());
            return true;
        }

        #endregion
    }
}
