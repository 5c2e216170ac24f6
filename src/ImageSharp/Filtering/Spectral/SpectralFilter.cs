using System;

namespace ImageSharp.Filtering.Spectral
{
    /// <summary>
    /// filter for spectral domain filtering
    /// </summary>
    abstract class SpectralFilter : IFilter, IGrayImgApplicable, IComplexImgApplicable
    {
        /// <summary>
        /// applies filter with complex image as input
        /// </summary>
        /// <param name="img">complex image</param>
        protected abstract void applyFilter(Images.ImageComplex img);

        /// <summary>
        /// applies filter (with complex image input/output)
        /// result will be a real image from fourier backtransformation
        /// </summary>
        /// <param name="img">input image (result saved in same)</param>
        public void Apply(Images.ImageComplex img)
        {
            // When Fmode is set the data is filtered as it stands and no transform runs; otherwise
            // it is transformed, filtered and transformed back, so the caller gets the same domain
            // it passed in.
            if (img.Fmode)
            {
                this.applyFilter(img);
            }
            else
            {
                img.MakeForwardFourierTransform();
                this.applyFilter(img);
                img.MakeBackwardFourierTransform();
            }
        }

        /// <summary>
        /// applies filter to a gray-image
        /// </summary>
        /// <param name="img">grayscale image to be filtered</param>
        public void Apply(Images.ImageGray img)
        {
            // Works on a complex copy; the gray image is untouched until its data is replaced at
            // the end.
            Images.ImageComplex tmpImg = new Images.ImageComplex(img);
            tmpImg.MakeForwardFourierTransform();
            this.applyFilter(tmpImg);
            tmpImg.MakeBackwardFourierTransform();

            // The back-transformed complex result is turned into gray by ImageGray's constructor.
            Images.ImageGray tmpGray = new Images.ImageGray(tmpImg);

            // copy result to original image
            img.Data = tmpGray.Data;
        }
    }

    /// <summary>
    /// All filters below measure x and y as offsets from (Width/2, Height/2), so they treat that
    /// point as zero frequency.
    /// </summary>
    class LaplacianSpectral : SpectralFilter
    {
        /// <summary>
        /// applies laplacian filter in frequency domain
        /// </summary>
        /// <param name="img">complex image to be filtered [in/out]</param>
        protected override void applyFilter(Images.ImageComplex img)
        {
            // laplacian filtering in frequenz domain
            // F{I}(u,v) = (-(2 * PI)^2) * (u^2 + v^2) * F{I}(u,v) 

            for (int r = 0; r < img.Height; r++)
            {
                int y = r - img.Height / 2;
                for (int c = 0; c < img.Width; c++)
                {
                    int x = c - img.Width / 2;

                    var coef = 4 * Math.PI * Math.PI;
                    // u and v are x and y in cycles per pixel: x / Width and y / Height.
                    var distSq = (double)x * x / (img.Width * img.Width) + (double)y * y / (img.Height * img.Height);

                    var filter = (float)(-coef * distSq);

                    img.Data[r, c] = img.Data[r, c] * filter;
                }
            }
        }
    }

    class LaplacianOfGaussianSpectral : SpectralFilter
    {
        private double sigma;

        public LaplacianOfGaussianSpectral(double sigma)
        {
            this.sigma = sigma;
        }

        /// <summary>
        /// applies LoG filter in frequency domain
        /// </summary>
        /// <param name="img">complex image to be filtered [in/out]</param>
        protected override void applyFilter(Images.ImageComplex img)
        {
            double s2 = this.sigma * this.sigma;

            for (int r = 0; r < img.Height; r++)
            {
                int y = r - img.Height / 2;
                for (int c = 0; c < img.Width; c++)
                {
                    int x = c - img.Width / 2;

                    // The squared distance is scaled by Width * Height / 1000. For 256 x 256 that
                    // factor is 65.536, so offset 10 gives r2 about 1.53.
                    double r2 = (x * x + y * y) / (img.Width * img.Height / 1000f);
                    // The filter is -1 at the centre, zero on the ring where r2 equals s2, and
                    // positive beyond it, decaying with gterm.
                    double eterm = 1d - r2 / s2;
                    double gterm = Math.Exp(-r2 / (2 * s2));
                    var filter = (float)(-eterm * gterm);

                    img.Data[r, c] = img.Data[r, c] * filter;
                }
            }
        }
    }

    class BandpassSpectral : SpectralFilter
    {
        private int min, max;

        /// <summary>
        /// Creates filter from min-/max frequency range for circular bandpass filtering
        /// </summary>
        /// <param name="min">minimum frequency</param>
        /// <param name="max">maximum frequency</param>
        public BandpassSpectral(int min, int max)
        {
            this.min = min;
            this.max = max;
        }

        /// <summary>
        /// applies filter
        /// </summary>
        /// <param name="img">complex input image [in/out]</param>
        protected override void applyFilter(Images.ImageComplex img)
        {
            for (int r = 0; r < img.Height; r++)
            {
                int y = r - img.Height / 2;
                for (int c = 0; c < img.Width; c++)
                {
                    int x = c - img.Width / 2;

                    // The distance is truncated: (3,4) gives 5, (1,1) gives 1. Values with min <=
                    // dist <= max are kept, both ends included.
                    var dist = (int)Math.Sqrt(x * x + y * y);

                    // clear FFT values outside of min-/max frequency
                    if (dist > this.max || dist < this.min)
                    {
                        img.Data[r, c].Re = 0; // real
                        img.Data[r, c].Im = 0; // imaginary
                    }
                }
            }
        }
    }

    class LowpassSpectral : SpectralFilter
    {
        private int cutoff;

        /// <summary>
        /// frequency cutoff radius for lowpass filtering
        /// </summary>
        /// <param name="cutoff">cutoff radius in px</param>
        public LowpassSpectral(int cutoff)
        {
            this.cutoff = cutoff;
        }

        /// <summary>
        /// applies lowpass filter
        /// </summary>
        /// <param name="img">complex input image [in/out]</param>
        protected override void applyFilter(Images.ImageComplex img)
        {
            for (int r = 0; r < img.Height; r++)
            {
                int y = r - img.Height / 2;
                for (int c = 0; c < img.Width; c++)
                {
                    int x = c - img.Width / 2;

                    var dist = (int)Math.Sqrt(x * x + y * y);

                    // clear FFT values above the cutoff frequency
                    if (dist > this.cutoff)
                    {
                        img.Data[r, c].Re = 0; // real
                        img.Data[r, c].Im = 0; // imaginary
                    }
                }
            }
        }
    }

    class HighpassSpectral : SpectralFilter
    {
        private int cutoff;

        public HighpassSpectral(int cutoff)
        {
            this.cutoff = cutoff;
        }

        protected override void applyFilter(Images.ImageComplex img)
        {
            for (int r = 0; r < img.Height; r++)
            {
                int y = r - img.Height / 2;
                for (int c = 0; c < img.Width; c++)
                {
                    int x = c - img.Width / 2;

                    var dist = (int)Math.Sqrt(x * x + y * y);

                    // clear FFT values below the cutoff frequency
                    if (dist < this.cutoff)
                    {
                        img.Data[r, c].Re = 0; // real
                        img.Data[r, c].Im = 0; // imaginary
                    }
                }
            }
        }
    }
}
