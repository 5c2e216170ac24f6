/*
 * Frequency-domain filters for complex and grayscale images. For a gray image the base class
 * builds a complex image, runs the forward transform, lets a subclass rescale every sample, runs
 * the backward transform and puts the result into the gray image's Data. Complex images are
 * filtered directly when Fmode is set and otherwise get the same forward and backward transforms.
 * Each subclass derives its gain from a sample's offset from (Width/2, Height/2), and the smooth
 * bandpass chains a highpass and a lowpass through ApplyToFourierImg.
 */
using ImageSharp.Images;
using ImageSharp.Maths;
using System;

namespace ImageSharp.Filtering
{
    abstract class SpectralFilter : IFilter, IGrayImgApplicable, IComplexImgApplicable
    {
        /// <summary>
        /// Whether a transform happens depends only on Fmode at entry; the filter itself runs
        /// exactly once either way.
        /// </summary>
        public void Apply(ImageComplex img)
        {
            if(img.Fmode)
                applyFilter(img);
            else
            {
                img.MakeForwardFourierTransform();
                applyFilter(img);
                img.MakeBackwardFourierTransform();
            }
        }

        /// <summary>
        /// Gray input gets no Fmode check: it always goes through a new complex image and both
        /// transforms, and only img's Data reference is replaced, so the same img object carries
        /// the result.
        /// </summary>
        public void Apply(ImageGray img)
        {
            ImageComplex imagecomplex = new ImageComplex(img);
            imagecomplex.MakeForwardFourierTransform();
            applyFilter(imagecomplex);
            imagecomplex.MakeBackwardFourierTransform();
            ImageGray imgGray = new ImageGray(imagecomplex);
            img.Data = imgGray.Data;
        }

        /// <summary>
        /// Implementations scale the samples of img.Data in place; every shown caller invokes it
        /// after a forward transform or with Fmode set.
        /// </summary>
        protected abstract void applyFilter(ImageComplex img);
    }

    class LaplacianSpectral : SpectralFilter
    {
        protected override void applyFilter(ImageComplex img)
        {
            for (int r = 0; r < img.Height; r++ )
            {
                // These are offsets from the centre: for Height 8, rows 0..7 become y = -4..3.
                int y = r - (img.Height / 2);
                for(int c=0;c<img.Width;c++)
                {
                    int x = c - (img.Width/2);
                    // Multiplier is -4*pi^2*(u^2+v^2), the spectral form of the Laplacian, with the
                    // frequencies u = x/Width and v = y/Height in cycles per pixel.
                    double coef = 4.0 * Math.PI * Math.PI;
                    // The centre sample gets gain 0, and column 0 of the centre row, where x =
                    // -Width/2, gets -pi^2, about -9.87.
                    double distSq = (double)x * x / (img.Width * img.Width) + (double)y * y / (img.Height * img.Height);
                    float filter = (float)(-coef * distSq);
                    img.Data[r,c] = img.Data[r, c] * filter;
                }            
            }
        }
    }

    class LaplacianOfGaussianSpectral : SpectralFilter
    {
        double sigma = 0;

        public LaplacianOfGaussianSpectral(double sigma)
        {
            this.sigma = sigma;
        }

        protected override void applyFilter(ImageComplex img)
        {
            double s2 = sigma * sigma;                
            for (int r = 0; r < img.Height; r++ )
            {
                int y = r - (img.Height / 2);
                for (int c = 0; c < img.Width; c++)
                {
                    int x = c - (img.Width / 2);                
                    // r2 is the squared centre distance divided by Width*Height/1000. The gain -(1
                    // - r2/s2)*exp(-r2/(2*s2)) is -1 at the centre, 0 where r2 equals s2, and
                    // positive beyond.
                    double r2 = (x * x + y * y)/(img.Width*img.Height/1000.0F);

                    double eterm = 1.0 - r2 / s2;
                    double gterm = Math.Exp(-r2 / (2.0 * s2));
                    float filter = (float)(-eterm * gterm);
                    img.Data[r, c] = img.Data[r, c] * filter;
                }
            }
        }
    }

    class BandpassSpectral : SpectralFilter
    {
        /// <summary>
        /// These are inclusive radius bounds, in samples from the centre, of the band that is kept.
        /// </summary>
        int min = 0;
        int max = 0;

        public BandpassSpectral(int min, int max)
        {
            this.min = min;
            this.max = max;
        }

        protected override void applyFilter(ImageComplex img)
        {
            for (int r = 0; r < img.Height; r++)
            {
                int y = r - (img.Height / 2);
                for (int c = 0; c < img.Width; c++)
                {
                    int x = c - (img.Width / 2);
                    // The radius is truncated, so x = 1, y = 1 gives dist 1 and x = 3, y = 4 gives
                    // 5. Only samples with min <= dist <= max survive, and the rest are set to
                    // zero.
                    int dist = (int)Math.Sqrt(x * x + y * y);
                    if (dist > max || dist < min)
                    {
                        img.Data[r, c].Re = 0.0F;
                        img.Data[r, c].Im = 0.0F;
                    }
                }
            }
        }
    }

    class SmoothBandpassFilter : SpectralFilter
    {
        int min = 0;
        int max = 0;
        int omega1 = 0;
        int omega2 = 0;

        public SmoothBandpassFilter(int min, int omega1, int max, int omega2)
        {
            this.min = min;
            this.max = max;
            this.omega1 = omega1;
            this.omega2 = omega2;
        }

        protected override void applyFilter(ImageComplex img)
        {
            SmoothHighpassFilter highpass = new SmoothHighpassFilter(min, omega1);
            SmoothLowpassFilter lowpass = new SmoothLowpassFilter(max, omega2);
            // Each inner filter acts only if img.Fmode is true; when both act, a sample's final
            // gain is the product of the highpass and lowpass gains.
            highpass.ApplyToFourierImg(img);
            lowpass.ApplyToFourierImg(img);
        }
    }

    class SmoothLowpassFilter : SpectralFilter
    {
        /// <summary>
        /// cutoff is the radius where the ramp gain is 0.5, and omega is the ramp's half-width,
        /// both in samples.
        /// </summary>
        int cutoff = 0;
        int omega = 0;

        public SmoothLowpassFilter(int cutoff, int omega)
        {
            this.cutoff = cutoff;
            this.omega = omega;
        }

        /// <summary>
        /// Nothing is transformed here: data with Fmode false is left as it is.
        /// </summary>
        public void ApplyToFourierImg(ImageComplex img)
        {
            if(img.Fmode)
                applyFilter(img);
        }

        protected override void applyFilter(ImageComplex img)
        {
            for (int r = 0; r < img.Height; r++)
            {
                int y = r - (img.Height / 2);
                for (int c = 0; c < img.Width; c++)
                {
                    int x = c - (img.Width / 2);
                    int dist = (int)Math.Sqrt(x * x + y * y);
                    // The ramp's ends belong to the outer branches, which give the same gains
                    // there, so omega 0 never reaches the ramp's division by zero.
                    if (dist <= cutoff - omega)
                    {
                        img.Data[r, c].Re *= 1.0F;
                        img.Data[r, c].Im *= 1.0F;
                    }
                    else if (dist >= cutoff + omega)
                    {
                        img.Data[r, c].Re = 0.0F;
                        img.Data[r, c].Im = 0.0F;
                    }
                    else
                    {
                        // The ramp gain falls from 1 to 0. With cutoff 10 and omega 4, dist 10
                        // gives 0.5 and dist 12 gives 0.5*(1 - sin(pi/4)), about 0.146.
                        img.Data[r, c].Re = (float)(img.Data[r, c].Re * 0.5 * (1.0 - Math.Sin(Math.PI * (dist - cutoff) / (2.0f * omega))));
                        img.Data[r, c].Im = (float)(img.Data[r, c].Im * 0.5 * (1.0 - Math.Sin(Math.PI * (dist - cutoff) / (2.0f * omega))));
                    }
                }
            }
        }
    }

    class SmoothHighpassFilter : SpectralFilter
    {
        int cutoff = 0;
        int omega = 0;

        public SmoothHighpassFilter(int cutoff, int omega)
        {
            this.cutoff = cutoff;
            this.omega = omega;
        }

        public void ApplyToFourierImg(ImageComplex img)
        {
            if(img.Fmode)
                applyFilter(img);
        }

        /// <summary>
        /// Mirror of the smooth lowpass: stops radii below cutoff-omega, passes those above
        /// cutoff+omega, and has gain 0.5 at dist = cutoff; omega 0 likewise stops dist == cutoff
        /// without the ramp.
        /// </summary>
        protected override void applyFilter(ImageComplex img)
        {
            for (int r = 0; r < img.Height; r++)
            {
                int y = r - (img.Height / 2);
                for (int c = 0; c < img.Width; c++)
                {
                    int x = c - (img.Width / 2);
                    int dist = (int)Math.Sqrt(x * x + y * y);
                    if (dist <= cutoff - omega)
                    {
                        img.Data[r, c].Re = 0.0F;
                        img.Data[r, c].Im = 0.0F;
                    }
                    else if (dist >= cutoff + omega)
                    {
                        img.Data[r, c].Re *= 1.0F;
                        img.Data[r, c].Im *= 1.0F;
                    }
                    else
                    {
                        // With cutoff 10, omega 4 and dist 12 the gain is about 0.854. For equal
                        // cutoff and omega, this gain and the lowpass gain sum to 1 at every
                        // radius.
                        img.Data[r, c].Re = (float)(img.Data[r, c].Re * 0.5 * (1.0 + Math.Sin(Math.PI * (dist - cutoff) / (2.0f * omega))));
                        img.Data[r, c].Im = (float)(img.Data[r, c].Im * 0.5 * (1.0 + Math.Sin(Math.PI * (dist - cutoff) / (2.0f * omega))));
                    }
                }
            }
        }
    }
}
