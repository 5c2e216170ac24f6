using ImageSharp.Images;
using System;

namespace ImageSharp.Filtering.NonLinear
{
	internal class MedianFilter : NonLinearFilter, IFilter, IGrayImgApplicable
	{
		/// <summary>
		/// Each pixel becomes the median of its 3x3 neighbourhood. At the border only the
		/// neighbours inside the image count.
		/// </summary>
		public void Apply(ImageGray img)
		{
			byte[,] orig = (byte[,])img.Data.Clone();
			byte[] values = new byte[9];

			for (int r = 0; r < img.Height; r++)
				for (int c = 0; c < img.Width; c++)
				{
					int count = 0;
					for (int row = Math.Max(0, r - 1); row <= Math.Min(img.Height - 1, r + 1); row++)
						for (int col = Math.Max(0, c - 1); col <= Math.Min(img.Width - 1, c + 1); col++)
							values[count++] = orig[row, col];

					Array.Sort(values, 0, count);
					img.Data[r, c] = values[count / 2];
				}
		}
	}
}
