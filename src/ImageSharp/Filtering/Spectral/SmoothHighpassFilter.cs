/*
 * Suppresses low frequencies of a centered Fourier image. Each coefficient's truncated distance
 * from the center picks a gain of zero, one, or a sine ramp between them, and ApplyToFourierImg
 * filters only when img.Fmode is set.
 */
using System;
using ImageSharp.Images;

namespace ImageSharp.Filtering.Spectral
{
	class SmoothHighpassFilter : SpectralFilter
	{
		int cutoff, omega;

		public SmoothHighpassFilter(int cutoff,int omega)
		{
			this.cutoff = cutoff;
			this.omega = omega;
		}

		public void ApplyToFourierImg(ImageComplex img)
		{
			if (img.Fmode)
				applyFilter(img);
		}

		protected override void applyFilter(ImageComplex img)
		{
			for (int v = 0; v < img.Height; v++)
			{
				// Frequency is measured from the center cell (Height / 2, Width / 2), using
				// integer division.
				int FreqY = v - img.Height / 2;
				for (int u = 0; u < img.Width; u++)
				{
					int FreqX = u - img.Width / 2;
					int freq = (int)Math.Sqrt(FreqX * FreqX + FreqY * FreqY);
					// With omega 0 these two tests cover every freq, so the ramp's division by 2 *
					// omega is never reached.
					if (freq <= cutoff - omega)
					{
						img.Data[v, u].Re = 0;
						img.Data[v, u].Im = 0;
					}
					else if (freq >= cutoff + omega)
					{
						img.Data[v, u].Re = (img.Data[v, u].Re * 1.0f);
						img.Data[v, u].Im = (img.Data[v, u].Im * 1.0f);
					}
					else
					{
						// Example with cutoff 20 and omega 4: freq 20 gets gain 0.5, and freq 22
						// gets 0.5 * (1 + sin(π/4)) ≈ 0.85.
						img.Data[v, u].Re = (float)(img.Data[v, u].Re * 0.5 * (1 + Math.Sin((Math.PI * (freq - cutoff)) / (2 * omega))));
						img.Data[v, u].Im = (float)(img.Data[v, u].Im * 0.5 * (1 + Math.Sin((Math.PI * (freq - cutoff)) / (2 * omega))));
					}
				}
			}
		}
	}
}
