using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    /// <summary>
    /// Represents a class for containing parameters of a filter adapting gauss process.
    /// </summary>
    class FilterAdapGaussParams : IAlgParameters
    {
        /// <summary>
        /// Sigma defaults to 1.0 within 0 to 20, and FilterAdapGaussForm maps it onto a track bar.
        /// </summary>
        public double Sigma = 1.0;
        public DoubleRange SigmaRange = new DoubleRange(0, 20);

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public FilterAdapGaussParams Copy()
        {
            return (FilterAdapGaussParams)MemberwiseClone();
        }
    }
}
