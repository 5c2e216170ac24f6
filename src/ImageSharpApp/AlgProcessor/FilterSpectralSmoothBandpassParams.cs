using System;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class FilterSpectralSmoothBandpassParams : IAlgParameters
    {
        public int Min = 10;
        public int Max = 60;
        public int Omega1 = 5;
        public int Omega2 = 5;
        public IntRange MinRange = new IntRange(0, 100);
        public IntRange MaxRange = new IntRange(0, 100);
        public IntRange Omega1Range = new IntRange(0, 50);
        public IntRange Omega2Range = new IntRange(0, 50);


        #region Methods

        /// <summary>
        /// Sets the private range fields in the constructor.
        /// </summary>
        /// <param name="width">The image width.</param>
        /// <param name="height">The image height.</param>
        public void SetRanges(int width, int height)
        {
            // Min and Max get the smallest power of two covering the larger side, and both omegas
            // get half of it. 300x200 gives 0..512 and 0..256.
            int max = Math.Max(width, height);
            int n = 1;
            while (n < max)
            {
                n *= 2;
            }
            MinRange = new IntRange(0, n);
            MaxRange = new IntRange(0, n);
            Omega1Range = new IntRange(0, n / 2);
            Omega2Range = new IntRange(0, n / 2);
        }

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public FilterSpectralSmoothBandpassParams Copy()
        {
            return (FilterSpectralSmoothBandpassParams)MemberwiseClone();
        }

        #endregion Methods
    }
}
