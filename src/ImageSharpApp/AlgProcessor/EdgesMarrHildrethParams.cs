using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class EdgesMarrHildrethParams : IAlgParameters
    {
        /// <summary>
        /// Sigma defaults to 2.0 and is bounded to 0 through 20.
        /// </summary>
        public double Sigma = 2.0;
        public DoubleRange SigmaRange = new DoubleRange(0, 20);

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public EdgesMarrHildrethParams Copy()
        {
            return (EdgesMarrHildrethParams)MemberwiseClone();
        }
    }
}
