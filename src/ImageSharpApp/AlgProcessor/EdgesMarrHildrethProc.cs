/*
 * Shows the Marr–Hildreth dialog seeded with the last accepted parameters. On OK it stores them
 * and runs the detector with sigma narrowed to float, returning true; on cancel it returns false
 * without calling the detector.
 */
using ImageSharp.Detections.EdgeDetectors.Optimal;
using ImageSharp.Images;
using ImageSharpApp.AlgProcessor.Forms;
using System.Windows.Forms;


namespace ImageSharpApp.AlgProcessor
{
    class EdgesMarrHildrethProc : AlgGrayImgProcessor
    {
        EdgesMarrHildrethParams pars = new EdgesMarrHildrethParams();

        public override bool Apply(ImageGray img)
        {
            EdgesMarrHildrethForm f = new EdgesMarrHildrethForm(pars);
            if (f.ShowDialog() == DialogResult.OK)
            {
                pars = f.Params;
                img.Apply(new MarrHildrethDetector((float)pars.Sigma));
                return true;
            }
            return false;
        }
    }
}
