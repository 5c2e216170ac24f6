/*
 * Holds a default array of four GanglionCell entries, each built from a fixed pair of integers.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using static ImageSharp.Segmentations.Binarizations.ADBinarization;

namespace ImageSharpApp.AlgProcessor
{
    class SegADBParams : IAlgParameters
    {
        public GanglionCell[] GCells = { new GanglionCell(7, 1), new GanglionCell(3, 1), new GanglionCell(3, 0), new GanglionCell(1, 0) };
    }
}
