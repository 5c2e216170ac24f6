/*
 * Holds the 256-entry byte array LUT, with every entry zero initially.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor
{
    class GrayLUTParams : IAlgParameters
    {
        public byte[] LUT = new byte[256];
    }
}
