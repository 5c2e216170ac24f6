/*
 * Filters that build a smoothed image from a new ImageGray made from the input and filtered by a
 * LinearFilter, combine it with the input through Arithmetics, and then replace the input's Data
 * with the result. The sigma given to the constructors picks the kernel through
 * MathCalc.GaussMask; HighboostFilter2 uses the fixed LinearFilters.Gaussian instead.
 */
using ImageSharp.Images;
using System;
using ImageSharp.Maths;
using ImageSharp.Filtering.Linear;

namespace ImageSharp.Filtering
{
    /// <summary>
    /// Base class of the nonlinear filters.
    /// </summary>
    abstract class NonLinearFilter
    {
    }

    class MedianFilter : NonLinearFilter, IFilter, IGrayImgApplicable
    {
        public void Apply(ImageGray img)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

    /// <summary>
    /// Unsharp masking filter.
    /// </summary>
    class UnsharpMasking : NonLinearFilter, IFilter, IGrayImgApplicable
    {
        /// <summary>
        /// sigma goes to MathCalc.GaussMask to build the smoothing kernel; intensity is passed to
        /// Arithmetics.Add together with the difference image.
        /// </summary>
        double sigma = 0;
        double intensity = 0;

        public UnsharpMasking(double sigma, double intensity)
        {
            this.sigma = sigma;
            this.intensity = intensity;
        }

        public void Apply(ImageGray img)
        {
            ImageGray smooth = new ImageGray(img);
            smooth.Apply(new LinearFilter(MathCalc.GaussMask(sigma)));
            // mask is the input minus its smoothed version, taken before img is changed.
            ImageGray mask = Arithmetics.Sub(img, smooth);
            ImageGray focus = Arithmetics.Add(mask, img, intensity, 1);
            // Only the Data reference is reassigned, so callers holding img see the result.
            img.Data = focus.Data;
        }
    }

    /// <summary>
    /// Highboost filter.
    /// </summary>
    class HighboostFilter : NonLinearFilter, IFilter, IGrayImgApplicable
    {
        /// <summary>
        /// This default is used by the parameterless constructor.
        /// </summary>
        double sigma = 1;

        public HighboostFilter()
        {
        }

        public HighboostFilter(double sigma)
        {
            this.sigma = sigma;
        }

        public void Apply(ImageGray img)
        {
            ImageGray smooth = new ImageGray(img);
            smooth.Apply(new LinearFilter(MathCalc.GaussMask(sigma)));
            ImageGray mask = Arithmetics.Sub(img, smooth, 2,1);
            img.Data = mask.Data;
        }
    }

    class HighboostFilter2 : NonLinearFilter, IFilter, IGrayImgApplicable
    {
        public void Apply(ImageGray img)
        {
            ImageGray smooth = new ImageGray(img);
            smooth.Apply(LinearFilters.Gaussian);
            ImageGray mask = Arithmetics.Sub(img, smooth,2,1);
            img.Data = mask.Data;
        }
    }
}
