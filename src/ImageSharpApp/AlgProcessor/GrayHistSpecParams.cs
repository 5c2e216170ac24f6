/*
 * Holds a 256-entry integer histogram array, with every entry zero initially.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class GrayHistSpecParams : IAlgParameters
    {
        public int[] Hist = new int[256];
    }
}
