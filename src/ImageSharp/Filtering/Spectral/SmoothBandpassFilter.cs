/*
 * Keeps a band of frequencies in a Fourier image: a smooth highpass at min (ramp half-width
 * omega1), then a smooth lowpass at max (ramp half-width omega2), scale the same data, so their
 * gains multiply.
 */
using ImageSharp.Images;

namespace ImageSharp.Filtering.Spectral
{
	class SmoothBandpassFilter : SpectralFilter
	{
		int min, max;
		int omega1, omega2;

		public SmoothBandpassFilter(int min, int omega1, int max, int omega2)
		{
			this.min = min;
			this.max = max;
			this.omega1 = omega1;
			this.omega2 = omega2;
		}

		protected override void applyFilter(ImageComplex img)
		{
			SmoothHighpassFilter hp = new SmoothHighpassFilter(min, omega1);
			SmoothLowpassFilter lp = new SmoothLowpassFilter(max,omega2);
			hp.ApplyToFourierImg(img);
			lp.ApplyToFourierImg(img);
		}
	}
}
