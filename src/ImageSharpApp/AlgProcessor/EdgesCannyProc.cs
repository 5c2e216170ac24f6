/*
 * Asks the user for Canny parameters in a dialog seeded with the previous choice. On OK it stores
 * them, runs the detector on the grayscale image and returns true; on cancel it returns false.
 */
using ImageSharp.Detections.EdgeDetectors.Optimal;
using ImageSharp.Images;
using ImageSharpApp.AlgProcessor.Forms;
using System.Windows.Forms;


namespace ImageSharpApp.AlgProcessor
{
    class EdgesCannyProc : AlgGrayImgProcessor
    {
        EdgesCannyParams pars = new EdgesCannyParams();

        public override bool Apply(ImageGray img)
        {
            EdgesCannyForm f = new EdgesCannyForm(pars);
            if (f.ShowDialog() == DialogResult.OK)
            {
                pars = f.Params;
                byte ti = pars.ThreshLow, ta = pars.ThreshHigh;
                if (pars.AutoThresh)
                {
                    // With AutoThresh set, the detector receives low 1 and high 0, a low above the
                    // high, instead of the entered thresholds.
                    ti = 1; ta = 0;
                }
                img.Apply(new CannyDetector(
                    pars.Sigma, ti, ta, pars.GradOnly
                    ));
                return true;
            }
            return false;
        }
    }
}
