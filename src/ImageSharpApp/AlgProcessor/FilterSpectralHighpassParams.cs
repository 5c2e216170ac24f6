using System;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class FilterSpectralHighpassParams : IAlgParameters
    {
        public int Cutoff = 10;
        public IntRange CutoffRange = new IntRange(0, 100);


        #region Methods

        /// <summary>
        /// Sets the private range fields in the constructor.
        /// </summary>
        /// <param name="width">The image width.</param>
        /// <param name="height">The image height.</param>
        public void SetRanges(int width, int height)
        {
            // The upper bound becomes the smallest power of two that covers the larger side.
            // 300x200 gives 512, and sizes of 1 or less give 1.
            int max = Math.Max(width, height);
            int n = 1;
            while (n < max)
            {
                n *= 2;
            }
            CutoffRange = new IntRange(0, n);
        }

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public FilterSpectralHighpassParams Copy()
        {
            return (FilterSpectralHighpassParams)MemberwiseClone();
        }

        #endregion Methods
    }
}
