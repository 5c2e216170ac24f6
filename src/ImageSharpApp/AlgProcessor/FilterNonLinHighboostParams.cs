using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class FilterNonLinHighboostParams : IAlgParameters
    {
        /// <summary>
        /// Sigma defaults to 1.0 and is bounded to 0 through 20.
        /// </summary>
        public double Sigma = 1.0;
        public DoubleRange SigmaRange = new DoubleRange(0, 20);

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public FilterNonLinHighboostParams Copy()
        {
            return (FilterNonLinHighboostParams)MemberwiseClone();
        }
    }
}
