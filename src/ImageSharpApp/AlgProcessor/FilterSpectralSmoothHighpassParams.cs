using System;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class FilterSpectralSmoothHighpassParams : IAlgParameters
    {
        public int Cutoff = 10;
        public int Omega = 5;
        public IntRange CutoffRange = new IntRange(0, 100);
        public IntRange OmegaRange = new IntRange(0, 50);


        #region Methods

        /// <summary>
        /// Sets the private range fields in the constructor.
        /// </summary>
        /// <param name="width">The image width.</param>
        /// <param name="height">The image height.</param>
        public void SetRanges(int width, int height)
        {
            // Cutoff gets the smallest power of two covering the larger side, and omega gets half
            // of it. 300x200 gives 512 and 256.
            int max = Math.Max(width, height);
            int n = 1;
            while (n < max)
            {
                n *= 2;
            }
            CutoffRange = new IntRange(0, n);
            OmegaRange = new IntRange(0, n / 2);
        }

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public FilterSpectralSmoothHighpassParams Copy()
        {
            return (FilterSpectralSmoothHighpassParams)MemberwiseClone();
        }

        #endregion Methods
    }
}
