using System.Linq;
using ImageSharp.Images;
using ImageSharp.HistOps;

namespace ImageSharp.GrayValueTransforms
{
    /// <summary>
    /// Applies contrast adaption to gray images.
    /// </summary>
	// member variables define the lowest and the highest x percent of the pixels
	// idea is to scale the complete value spectrum such that the lowest x percent actually
	// are assigned a value of 0 and the highest x percent are assigned a value of 255
	// to do this, a piecewise linear gray mapping function is created with 2 points (thresholds)
	// these thresholds are determined by traversing the values of the image histogram
    class ContrastAdaption : IGrayImgApplicable
    {
        private float pxPercLow;
        private float pxPercHigh;

		/// <summary>
		/// create new instance of ContrastAdaption algorithm: initialize member variables (percentage low and high)
		/// </summary>
		/// <param name="pxPercLow">Lowest percentage of pixels to set to 0 (values below this percentage get set to 0 upon scaling)</param>
		/// <param name="pxPercHigh">Highest percentage of pixels to set to 255 (values beyond this percentage (counted from max to min) get set to 255 upon scaling)</param>
        public ContrastAdaption(float pxPercLow, float pxPercHigh)
        {
            this.pxPercLow = pxPercLow;
            this.pxPercHigh = pxPercHigh;
        }

		/// <summary>
		/// Apply contrast adaption to a gray image: Create and apply mapping function to values of image
		/// </summary>
		/// <param name="img">The image to apply Contrast Adaption on</param>
		// mapping function here: piecewiese linear gray mapping function with 2 lines p1,p2
		// mapping function gets applied to image
        public void Apply(ImageGray img)
        {
			// create and set look-up table, apply this to the input image
			// in order to set the context stretching we need p1 and p2 to create the piecewise linear function
			
			int[] hist = HistogramOps.CalcHist(img);

			// These defaults stay in place if a search loop never reaches its threshold.
			int p1 = 0;		// threshold/pivot point of piecewise linear function
			int p2 = 255;	// (init pixel values of threshold points, see below)

			int px = img.Width * img.Height;	// total number of pixels
			int valTemp = 255;					// temporary pixel value
			int pxNumSum = 0;					// summed up number of pixels that already were checked and counted

			for (; valTemp >= 0; valTemp--)		// traverse values from max to min (255 to 0)
			{
				pxNumSum += hist[valTemp];		// add up pixel value, values of histogram at given entry correspond to number of pixels with respective value

				// add up pixels that are assigned high pixel values (above threshold)
				if (pxNumSum >= px * pxPercHigh / 100)	
				{
					p2= valTemp;				// threshold p2 of piecewise function found: x axis value set (in image processing terms)
					break;			// break out of for loop
				}
			}

			valTemp = 0;
			int pNumSum = 0;

			for (; valTemp <= 255; valTemp++)	// traverse values from min to max (0 to 255)
			{
				pNumSum += hist[valTemp];

				// A threshold of 0 percent stops the search at value 0 at once, even if no pixel
				// has that value.
				if (pNumSum >= px * pxPercLow / 100)
				{
					p1 = valTemp;
					break;
				}
			}
			// we now found the process points p1, p2
			byte[] l_newValues = new byte[256];	// look up table

			for (int i = 0; i <= 255; i++)
			{
				// Values at or below p1 become 0 and values at or above p2 become 255, so a value
				// is never pushed outside the byte range.
				if (i <= p1)
				{
					l_newValues[i] = 0;
				}
				else if (i >= p2)
				{
					l_newValues[i] = 255;
				}
				else
				{
					// apply linear function to range of x axis values p1:p2
					l_newValues[i] = (byte)((i - p1) * 255 / (float)(p2 - p1));
				}
			}

			// apply look-up table to image
            img.Apply(new LUTApplication(l_newValues));
        }
    }
}
