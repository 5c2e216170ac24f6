using System;
using System.Collections.Generic;
using System.Drawing;

using ImageSharp.Images;

namespace ImageSharp.Detections.EdgeDetectors.Optimal
{
    /// <summary>
    /// Applies Canny edge detector operator to an image.
    /// </summary>
    internal class CannyDetector : IGrayImgApplicable
    {
        private const int MAX_MASK_SIZE = 20;       // max number of entries in mask for derivative in one dimension    
        private const int ORI_SCALE = 40;           // scaling factor for gradient orientation values to store in unsigned char
        private const int MAG_SCALE = 20;           // scaling factor for gradient magnitude to store in unsigned char

        private byte thresholdLow;                  // mid threshold defining what's an edge
        private byte initThreshLow;


        private float[,] gradOri;                   // orientation of the gradient
        private byte[,] gradMag;

        private bool gradOnly;                      // true if we just want gradient, threshold _high and _low not used

        public bool GradOnly
        {
            get { return gradOnly; }
            set { gradOnly = value; }
        }

        public byte[,] GradMagnitude
        {
            get { return gradMag; }
        }

        public float[,] GradOrientation
        {
            get { return gradOri; }
        }


        private float sigma = 1;                    // smoothing factor for Gaussian filter
        private byte thresholdHigh = 255;               // upper threshold, any intensity above it is definitely an edge
        private byte initThreshHigh = 255;

        public CannyDetector(float sigma, byte threshLow, byte threshHigh)
        {
            this.sigma = sigma;

            this.initThreshLow = threshLow;
            this.initThreshHigh = threshHigh;

            this.thresholdLow = threshLow;
            this.thresholdHigh = threshHigh;
        }


        public CannyDetector(float sigma, byte threshLow, byte threshHigh, bool gradOnly)
            : this(sigma, threshLow, threshHigh)
        {

            this.gradOnly = gradOnly;

        }


        /// <summary>
        /// Applies this detector to the given image.
        /// </summary>
        // image for edge detection, must be 8 bit (unsigned char) grey level
        public void Apply(ImageGray img)
        {
            int width = 0;
            float gradNorm = 0;
            float[] gau = new float[MAX_MASK_SIZE];    // gauss filter
            float[] dgau = new float[MAX_MASK_SIZE];   // derivative of gauss filter
            // Indexed [row, col]; every pass below reads these arrays at wrapped indices, so the
            // image behaves as if tiled at its edges.
            float[,] imgx = new float[img.Height, img.Width];    // temporary (smoothed) images
            float[,] imgy = new float[img.Height, img.Width];    // temporary (smoothed) images
            float[,] dx = new float[img.Height, img.Width];  // derivative of gradient in x-direction
            float[,] dy = new float[img.Height, img.Width];  // derivative of gradient in y-direction
            byte[,] mag = new byte[img.Height, img.Width];   // gradient magnitude, at most 360*sqrt(2)
            gradOri = new float[img.Height, img.Width];


            // Taps are sampled one pixel apart from the centre outward; the loop stops at the
            // first tap below 0.005. If all 20 taps stay above it, width stays 0 and no neighbour
            // taps are used.
            for (int i = 0; i < MAX_MASK_SIZE; i++)
            {    // build filter kernel till we are close to zero
                gau[i] = meanGauss(sigma, i);
                if (gau[i] < 0.005f)
                {
                    // Tap i is excluded, so width counts the taps in use, centre included.
                    // Example: sigma 1 gives taps of about 0.053 and 0.032, so width is larger
                    // than 1.
                    width = i;
                    break;
                }
                // Set only for taps in use, so dgau stays in step with gau up to width.
                dgau[i] = dGauss(i, sigma);
            }

            convolve_separated(img, gau, width, imgx, imgy);                 // smoothing

            // dx is taken from the row-smoothed image and dy from the column-smoothed one; each
            // axis is smoothed only once.
            convolve_separated_dxy(imgx, dgau, width, dx, true);             // derivative in x and y direction
            convolve_separated_dxy(imgy, dgau, width, dy, false);


            for (int i = 0; i < img.Height; i++)         // compute magnitude: at most 360 * sqrt(2)
            {
                for (int j = 0; j < img.Width; j++)
                {
                    // An L1 norm (|dx| + |dy|), not the Euclidean length.
                    gradNorm = norm(dx[i, j], dy[i, j]);
                    // Clamped like in non_max_suppress, which overwrites every interior pixel; the
                    // one-pixel border keeps this value.
                    mag[i, j] = (byte)Math.Min(255, gradNorm * MAG_SCALE);
                }
            }

            // thin edges with non-max suppression direction of gradient is either 0, 45, 90 or -45 degrees.
            non_max_suppress(dx, dy, mag);

            // Public callers get the suppressed magnitude, not the pre-suppression value.
            gradMag = mag;

            // Gradient-only mode writes the thinned magnitude into the image and skips
            // thresholding.
            if (GradOnly)     //just return grad
            {
                for (int i = 0; i < img.Height; i++)
                {
                    for (int j = 0; j < img.Width; j++)
                    {
                        img.Data[i, j] = mag[i, j];
                    }
                }
                return;
            }

            // threshold the edges: at this point mag consist of potential edges 
            hysteresis_thresh(img, mag);
        }

        private float norm(float a, float b)
        {
            // Must match the norm used in Apply, because the neighbour comparisons in
            // non_max_suppress mix values from both.
            return Math.Abs(a) + Math.Abs(b);
        }

        // =========================================
        // Gaussian Mask: Get Gauss from [1]
        // Ignoring the constant part and without [2]
        // limits. The array contains values for
        // positive x only (so that they are automatically
        // symmetric arround the Y axis)
        // =========================================
        private float gauss(float x, float sigma)
        {
            return (float)Math.Exp(-x * x / (2 * sigma * sigma));
        }

        private float dGauss(float x, float sigma)
        {
            return -x / (sigma * sigma) * gauss(x, sigma);
        }

        private float meanGauss(float sigma, float x)
        {
            // Averages the Gaussian over x-0.5, x and x+0.5 so each tap approximates one pixel's
            // area. The 6*PI*sigma^2 divisor combines the division by 3 with a 2*PI*sigma^2
            // normalisation.
            return (gauss(x, sigma) + gauss(x + 0.5f, sigma) + gauss(x - 0.5f, sigma)) / (6f * (float)Math.PI * sigma * sigma);
        }

        // =========================================
        // convolve_separated: 2D separated convolution.
        // Works only on symmetric kernels!
        // =========================================
        // Inputs:
        //      img: input grey level image (result of first convolution too)
        //      gau: gaussian filter, array only contains positive side
        //      width: length of gau
        //      ix: result of gauss filtering image in x direction
        //      iy: result of gauss filtering image in y direction
        private void convolve_separated(ImageGray img, float[] gau, int width, float[,] ix, float[,] iy)

        {
            float sumLocalX, sumLocalY;
            int b, a;
            for (int h = 0; h < img.Height; h++)
            {
                for (int w = 0; w < img.Width; w++)
                {
                    // The centre tap is shared by both sums, so each neighbour loop starts at i =
                    // 1.
                    sumLocalX = sumLocalY = gau[0] * img.Data[h, w];

                    // x kernel (in each row)
                    for (int i = 1; i < width; i++)
                    {
                        // Indices wrap modulo the height, so taps near the top edge read rows from
                        // the bottom.
                        b = (h + i) % img.Height;
                        a = (h - i + img.Height) % img.Height;
                        sumLocalY += gau[i] * img.Data[b, w] + gau[i] * img.Data[a, w];
                    }

                    // y kernel (in each column)
                    for (int i = 1; i < width; i++)
                    {
                        b = (w + i) % img.Width;
                        a = (w - i + img.Width) % img.Width;
                        sumLocalX += gau[i] * img.Data[h, b] + gau[i] * img.Data[h, a];
                    }

                    ix[h, w] = sumLocalX;
                    iy[h, w] = sumLocalY;
                }
            }

        }

        // convolve_separated_dxy: 2D seperated convolution for dgaussian filtering
        // Works only on symmetric kernels!
        // =========================================
        // Inputs:
        //		img: input grey level image (result of first convolution too)
        //		dgau: derivative of gaussian filter, array only contains positive side
        //		width: length of gau
        //		dres: result of this function
        //		horiz: convolve in horizontal direction? false?

        private void convolve_separated_dxy(float[,] img, float[] dgau, int width, float[,] dres, bool horiz)
        {
            float sum;
            int a, b;
            for (int i = 0; i < img.GetLength(0); i++)
            {
                for (int j = 0; j < img.GetLength(1); j++)
                {
                    sum = 0;
                    // k = 0 is skipped because the derivative kernel is zero at its centre.
                    for (int k = 1; k < width; k++)
                    {
                        if (!horiz)
                        {    // verticle
                            a = (i + k) % (img.GetLength(0));
                            b = (i - k + img.GetLength(0)) % (img.GetLength(0));
                            // Odd kernel: the +k side is negated, so the result is a
                            // central-difference derivative.
                            sum += -dgau[k] * img[a, j] + dgau[k] * img[b, j];
                        }
                        else
                        {
                            a = (j + k) % (img.GetLength(1));
                            b = (j - k + img.GetLength(1)) % (img.GetLength(1));
                            sum += -dgau[k] * img[i, a] + dgau[k] * img[i, b];
                        }
                    }

                    dres[i, j] = sum;
                }
            }
        }

        // =========================================
        // non_max_suppress
        // uses properties of derivative and Sobel operator
        //
        // Outputs:
        //		mag: gradient magnitude
        // =========================================
        private void non_max_suppress(float[,] dx, float[,] dy, byte[,] mag)
        {
            float mmag, tmagSE, tmagNW, tmagN, tmagS;
            float dxm, dym;

            // The one-pixel border is never visited, so it keeps the magnitude computed in Apply
            // and gradOri stays 0 there.
            for (int i = 1; i < mag.GetLength(0) - 1; i++)
            {
                for (int j = 1; j < mag.GetLength(1) - 1; j++)
                {
                    mag[i, j] = 0;

                    dxm = dx[i, j];
                    dym = dy[i, j];
                    // Near-zero gradients leave mag at 0 and also avoid dividing by zero in
                    // tempsin.
                    if (Math.Abs(dxm) < 0.01 && Math.Abs(dym) < 0.01)
                        continue;

                    mmag = norm(dxm, dym);    // mmag = magnitude of gradient
                    float tempsin, tempcos;

                    if (Math.Abs(dym) > Math.Abs(dxm))    // closer to a vertical edge, compare grads
                    {                              // on east and west side
                        tempsin = Math.Abs(dxm / dym);
                        // Always 1; the interpolation weights used below are tempsin and 1 -
                        // tempsin.
                        tempcos = 1;
                        tmagS = norm(dx[i - 1, j], dy[i - 1, j]);
                        tmagN = norm(dx[i + 1, j], dy[i + 1, j]);

                        // The sign of dx*dy chooses which diagonal lies along the gradient
                        // direction.
                        if (dxm * dym > 0)
                        {
                            tmagNW = norm(dx[i + 1, j + 1], dy[i + 1, j + 1]);
                            tmagSE = norm(dx[i - 1, j - 1], dy[i - 1, j - 1]);
                        }
                        else
                        {
                            tmagNW = norm(dx[i + 1, j - 1], dy[i + 1, j - 1]);
                            tmagSE = norm(dx[i - 1, j + 1], dy[i - 1, j + 1]);
                        }
                    }
                    else                                    // closer to horizontal edge. Compare the grads
                    {                                      // on north and south side
                        tempsin = Math.Abs(dym / dxm);
                        tempcos = 1;
                        tmagS = norm(dx[i, j + 1], dy[i, j + 1]);
                        tmagN = norm(dx[i, j - 1], dy[i, j - 1]);
                        if (dxm * dym > 0)
                        {
                            tmagNW = norm(dx[i - 1, j - 1], dy[i - 1, j - 1]);
                            tmagSE = norm(dx[i + 1, j + 1], dy[i + 1, j + 1]);
                        }
                        else
                        {
                            tmagSE = norm(dx[i - 1, j + 1], dy[i - 1, j + 1]);
                            tmagNW = norm(dx[i + 1, j - 1], dy[i + 1, j - 1]);
                        }
                    }

                    // The pixel survives only if it is strictly greater than the interpolated
                    // magnitude on both sides. Plateaus of equal values are therefore removed.
                    if (mmag > tempsin * tmagSE + (tempcos - tempsin) * tmagS &&
                        mmag > tempsin * tmagNW + (tempcos - tempsin) * tmagN)
                    {
                        mag[i, j] = (byte)Math.Min(255, mmag * MAG_SCALE);
                        gradOri[i, j] = (float)Math.Atan2(dym, dxm);
                    }
                    else
                    {
                        mag[i, j] = 0;
                        gradOri[i, j] = 0;
                    }

                }
            }
        }

        private void hysteresis_thresh(ImageGray img, byte[,] mag)
        {
            for (int i = 0; i < img.Height; i++)
            {
                for (int j = 0; j < img.Width; j++)
                {
                    // Zero marks a pixel as untraced for trace_lowthresh, so the image must be
                    // cleared first.
                    img.Data[i, j] = 0;
                }
            }


            // A high threshold below the low one asks for thresholds estimated from the histogram.
            // The Canny shortcut (70, 60) relies on this.
            if (initThreshHigh < initThreshLow)
            {
                estimate_thresh(mag, out thresholdLow, out thresholdHigh);
            }
            
            // trace from all pixels with mag >= t_high
            for (int i = 0; i < img.Height; i++)
            {
                for (int j = 0; j < img.Width; j++)
                {
                    if (mag[i, j] >= thresholdHigh)
                    {
                        trace_lowthresh(i, j, thresholdLow, img, mag);
                    }
                }
            }
        }


        // trace_lowthresh : find pixels with magnitude higher than t_mid, connected to out
        // Inputs:
        //      edge: start pixel
        //      threshLow: lower threshold
        //      img: input image
        //      mag: magnitude image
        private bool trace_lowthresh(int i, int j, byte threshLow, ImageGray img, byte[,] mag)
        {
            // Each pixel is marked only once. The pixels whose neighbours are still to be looked
            // at wait on a stack instead of the call stack, so a long region cannot overflow it.
            if (img.Data[i, j] == 0)                               // we did not touch this pixel yet!
            {                 // hence we enter a region emanating from 'edge'
                img.Data[i, j] = 255;                           // mark as traced		

                Stack<Point> open = new Stack<Point>();
                open.Push(new Point(j, i));
                while (open.Count > 0)
                {
                    Point p = open.Pop();
                    for (int k = -1; k <= 1; k++)
                    {
                        for (int l = -1; l <= 1; l++)
                        {
                            // every neighbour above the low threshold is traced, not only the first
                            if ((k != 0 || l != 0) && indexInRange(mag, p.Y + k, p.X + l)
                                && mag[p.Y + k, p.X + l] >= threshLow && img.Data[p.Y + k, p.X + l] == 0)
                            {
                                img.Data[p.Y + k, p.X + l] = 255;
                                open.Push(new Point(p.X + l, p.Y + k));
                            }
                        }
                    }
                }

                return true;
            }

            return false;            // tracing stopped at this pixel
        }

        private void estimate_thresh(byte[,] mag, out byte threshLow, out byte threshHigh)
        {
            // mag values are bytes, so 256 bins cover every possible value.
            int[] hist = new int[256]; // hist of mag, always from 0..255
            int numPixels = mag.GetLength(0) * mag.GetLength(1);
            int k, j;
            for (k = 0; k < mag.GetLength(0); k++)
            {
                for (j = 0; j < mag.GetLength(1); j++)
                {
                    hist[mag[k, j]]++;
                }
            }

            // The high threshold keeps roughly the strongest 9% of pixels. Example: a 100x100
            // image gives sum = 900.
            int sum = (int)(0.09f * numPixels);
            int maxMag = 255;
            int t = hist[255];

            while (t < sum)
            {
                // Stops at 0 if the histogram never reaches the target, which avoids a negative
                // index.
                if (--maxMag < 0)
                {
                    maxMag = 0;
                    break;
                }
                t += hist[maxMag];
            }

            threshHigh = (byte)maxMag;
            k = 0;
            // Finds the lowest magnitude present; ends only because the histogram sums to
            // numPixels.
            while (hist[k] == 0)
                k++;
                
            // The low threshold is the midpoint between the smallest magnitude and the high
            // threshold. Example: smallest 0 and high 60 give 30.
            threshLow = (byte)((threshHigh + k) / 2f);

        }



        private bool indexInRange(byte[,] mag, int i, int j)
        {
            if (i >= 0 && i < mag.GetLength(0)
                && j >= 0 && j < mag.GetLength(1))
                return true;
            else
                return false;
        }        
    }
}
