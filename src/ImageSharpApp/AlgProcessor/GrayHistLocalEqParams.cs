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
    }
}
