using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class FilterSpectralLoGParams : IAlgParameters
    {
        /// <summary>
        /// Sigma starts at 1.5 and is bounded to 0 through 20.
        /// </summary>
        public double Sigma = 1.5;
        public DoubleRange SigmaRange = new DoubleRange(0, 20);

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public FilterSpectralLoGParams Copy()
        {
            return (FilterSpectralLoGParams)MemberwiseClone();
        }
    }
}
