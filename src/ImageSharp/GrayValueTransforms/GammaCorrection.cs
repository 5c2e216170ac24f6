using System;
using ImageSharp.Images;

namespace ImageSharp.GrayValueTransforms
{
    /// <summary>
    /// Applies gamma correction to gray images.
    /// </summary>
	// connects mapping function to pixel values (c*x^gamma)
	// create look-up table by setting new transfer function
    class GammaCorrection : IGrayImgApplicable
    {
        private float gamma;
        private int a0;

        public GammaCorrection(float gamma, int a0)
        {
            this.gamma = gamma;
            this.a0 = a0;
        }

        public void Apply(ImageGray img)
        {
            // genereate look-up table for t(r), where r := gray value
            double x0 = a0 / (float)byte.MaxValue;
            double a1 = gamma / (x0 * (gamma - 1.0) + Math.Pow(x0, 1.0 - gamma));
            // When gamma is 1, a2 works out to 0, so the curve becomes the identity.
            double a2 = 1 / (Math.Pow(x0, gamma) * (gamma - 1.0) + 1) - 1;
            byte[] newValues = new byte[256];

            for (int i = 0; i <= byte.MaxValue; i++)
            {
                double intensity = 0;
                float pxValue = i / (float)byte.MaxValue;

                if (pxValue <= x0)
                    intensity = a1 * pxValue;
                else
                    intensity = (1 + a2) * Math.Pow(pxValue, gamma) - a2;
                
                // Rounding here keeps 1.0 mapped to 255; the table covers every byte value, so
                // LUTApplication never indexes outside it.
                newValues[i] = (byte)Math.Round(intensity * byte.MaxValue);
            }
            
            // apply look-up table to image
            img.Apply(new LUTApplication(newValues));
        }
    }
}
