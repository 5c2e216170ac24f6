using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class FilterNonLinISEFParams : IAlgParameters
    {
        /// <summary>
        /// The smoothing factor defaults to 0.5 and is kept between 0 and 1.
        /// </summary>
        public float SmoothingFactor = 0.5f;
        public FloatRange SmoothingRange = new FloatRange(0, 1);

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public FilterNonLinISEFParams Copy()
        {
            return (FilterNonLinISEFParams)MemberwiseClone();
        }
    }
}
