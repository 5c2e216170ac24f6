/*
 * Remaps gray levels so the image's cumulative distribution follows a target histogram's. Both
 * histograms become normalised CDFs, a 256-entry lookup table is built by matching them, and the
 * table is applied to the image.
 */
using ImageSharp.Images;
using ImageSharp.GrayValueTransforms;

namespace ImageSharp.HistOps
{
    class HistSpecification : IGrayImgApplicable
    {
        // Attributes

        int[] targetHist;

        //==================================================================================================================
        //==================================================================================================================

        // Constructors

        public HistSpecification(int[] targetHist)
        {
            this.targetHist = targetHist;
        }

        //==================================================================================================================
        //==================================================================================================================

        public void Apply(ImageGray img)
        {
            int[] imgHist = HistogramOps.CalcHist(img);
            byte[] lut = new byte[256];
            double[] imgCDF, targCDF;

            imgCDF = cdf(imgHist);
            targCDF = cdf(targetHist);

            for (int gl = 0; gl <= 255; gl++)
            {
                // lut[gl] ends at the lowest level reached by stepping down from 255 while
                // imgCDF[gl] <= targCDF[j]. For example, if imgCDF[gl] is 0.5 and targCDF is 0.49
                // at 120 and 0.52 at 121 and above, the result is 121; if every check passes,
                // lut[gl] is 0.
                int j = 255;
                do
                {
                    lut[gl] = (byte)j;
                    j--;
                }
                while ((j >= 0) && (imgCDF[gl] <= targCDF[j]));
            }

            img.Apply(new LUTApplication(lut));
        }

        double[] cdf(int[] hist)
        {
            int area = 0;
            for (int gl = 0; gl <= 255; gl++)
                area += hist[gl];

            // A histogram summing to zero makes every entry 0/0 = NaN; each comparison with NaN is
            // false, so every level then maps to 255.
            double[] cdf = new double[256];
            int sum = 0;

            for (int gl = 0; gl <= 255; gl++)
            {
                sum += hist[gl];
                cdf[gl] = (double)sum / (double)area;
            }

            return cdf;
        }

    }
}
