/*
 * Holds a mask width, 3 by default, and its allowed range.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class FilterNonLinMedianParams : IAlgParameters
    {
        public int MaskWidth = 3;
        /// <summary>
        /// The width's bounds are built from 1 and 100.
        /// </summary>
        public IntRange MaskWidthRange = new IntRange(1, 100);
    }
}
