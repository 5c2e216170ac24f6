/*
 * Holds a single TransformFunction field, a type imported statically from FunctionApplication,
 * with no initial value assigned here.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using static ImageSharp.GrayValueTransforms.FunctionApplication;

namespace ImageSharpApp.AlgProcessor
{
    class GrayFunctionParams : IAlgParameters
    {
        #region Fields

        public TransformFunction TransFunc;

        #endregion Fields
    }
}
