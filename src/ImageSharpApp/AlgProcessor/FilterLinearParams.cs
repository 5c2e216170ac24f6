/*
 * Carries a 3 by 3 double matrix, every entry zero until it is set.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class FilterLinearParams : IAlgParameters
    {
        public double[,] FilterMatrix = new double[3, 3];
    }
}
