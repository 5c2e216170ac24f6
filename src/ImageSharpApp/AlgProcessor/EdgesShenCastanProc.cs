/*
 * Runs the Shen–Castan detector with parameters chosen in a dialog. Accepted values replace the
 * stored set, so the next dialog opens with them; cancel returns false.
 */
using ImageSharp.Detections.EdgeDetectors.Optimal;
using ImageSharp.Images;
using ImageSharpApp.AlgProcessor.Forms;
using System.Windows.Forms;


namespace ImageSharpApp.AlgProcessor
{
    class EdgesShenCastanProc : AlgGrayImgProcessor
    {
        EdgesShenCastanParams pars = new EdgesShenCastanParams();

        public override bool Apply(ImageGray img)
        {
            EdgesShenCastanForm f = new EdgesShenCastanForm(pars);
            if (f.ShowDialog() == DialogResult.OK)
            {
                pars = f.Params;
                // Arguments in the detector's positional order: smoothing factor, low and high
                // thresholds, window width, thinning factor.
                img.Apply(new ShenCastanDetector(
                    pars.SmoothFac, pars.ThreshLow, pars.ThreshHigh, pars.WinWidth, pars.ThinFactor
                    ));
                return true;
            }
            return false;
        }
    }
}
