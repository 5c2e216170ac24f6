/*
 * Builds a target histogram shaped like a Gaussian, centred between levels 127 and 128 and scaled
 * to the pixel count, and applies HistSpecification with it.
 */
using ImageSharp.Images;
using ImageSharp.Maths;

namespace ImageSharp.HistOps
{
    class HistSpecGauss : IGrayImgApplicable
    {
        float sigma;

        public HistSpecGauss(float sigma)
        {
            this.sigma = sigma;
        }

        public void Apply(ImageGray img)
        {
            int[] targHist = new int[256];
            int area = img.Width * img.Height;

            // Each pass fills gl and its mirror 255-gl, so levels 128 and 127 both get the peak
            // Gauss(0, sigma) times the area, truncated to int.
            for (int gl = 128; gl <= 255; gl++)
                targHist[gl] = targHist[255 - gl] = (int)(MathCalc.Gauss(gl - 128, sigma) * area);

            img.Apply(new HistSpecification(targHist));
        }
    }
}
