using ImageSharp.Images;
using System;

namespace ImageSharp.Filtering.NonLinear
{
	internal class MedianFilter : NonLinearFilter, IFilter, IGrayImgApplicable
	{
		/// <summary>
		/// Every call throws, so the filter cannot be applied to any image.
		/// </summary>
		public void Apply(ImageGray img) { throw new Exception("The method or operation is not implemented."); }
	}
}
