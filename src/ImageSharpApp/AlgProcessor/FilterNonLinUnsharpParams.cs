using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class FilterNonLinUnsharpParams : IAlgParameters
    {
        /// <summary>
        /// Sigma defaults to 1.0 within 0..20, and intensity to 2.0 within 0..10.
        /// </summary>
        public double Sigma = 1.0;
        public double Intensity = 2.0;
        public DoubleRange SigmaRange = new DoubleRange(0, 20);
        public DoubleRange IntensityRange = new DoubleRange(0, 10);

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public FilterNonLinUnsharpParams Copy()
        {
            return (FilterNonLinUnsharpParams)MemberwiseClone();
        }
    }
}
