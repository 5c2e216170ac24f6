using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class GrayContrastAdaptParams : IAlgParameters
    {
        /// <summary>
        /// Both percentages default to 10 and may each range from 0 to 100.
        /// </summary>
        public int PxPercLow = 10;
        public int PxPercHigh = 10;
        public IntRange PxPercLowRange = new IntRange(0, 100);
        public IntRange PxPercHighRange = new IntRange(0, 100);

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public GrayContrastAdaptParams Copy()
        {
            return (GrayContrastAdaptParams)MemberwiseClone();
        }
    }
}
