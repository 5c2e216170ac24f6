using System;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class FilterSpectralBandpassParams : IAlgParameters
    {
        public int Min = 10;
        public int Max = 60;
        public IntRange MinRange = new IntRange(0, 100);
        public IntRange MaxRange = new IntRange(0, 100);


        #region Methods

        /// <summary>
        /// Sets the private range fields in the constructor.
        /// </summary>
        /// <param name="width">The image width.</param>
        /// <param name="height">The image height.</param>
        public void SetRanges(int width, int height)
        {
            // The 0..100 defaults hold until this is called. Both bounds become the smallest power
            // of two that is at least the larger side, so 300x200 gives 512 and any size up to 1
            // gives 1.
            int max = Math.Max(width, height);
            int n = 1;
            while (n < max)
            {
                n *= 2;
            }
            MinRange = new IntRange(0, n);
            MaxRange = new IntRange(0, n);
        }

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public FilterSpectralBandpassParams Copy()
        {
            return (FilterSpectralBandpassParams)MemberwiseClone();
        }

        #endregion Methods
    }
}
