using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class GrayHistLocalEqParams : IAlgParameters
    {
        #region Fields

        /// <summary>
        /// The mask width defaults to 7 and is limited to 1 through 100.
        /// </summary>
        public int MaskWidth = 7;
        public IntRange MaskWidthRange = new IntRange(1, 100);

        #endregion Fields

        /// <summary>
        /// A copy for a dialog to edit, so that Cancel leaves these values as they are.
        /// </summary>
        public GrayHistLocalEqParams Copy()
        {
            return (GrayHistLocalEqParams)MemberwiseClone();
        }
    }
}
