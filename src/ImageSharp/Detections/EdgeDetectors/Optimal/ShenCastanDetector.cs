using System;
using System.Collections.Generic;

using ImageSharp.Filtering.NonLinear;
using ImageSharp.Images;

namespace ImageSharp.Detections.EdgeDetectors.Optimal
{
    /// <summary>
    /// Shen-Castan edge detector. It builds a binary Laplacian from ISEF smoothing, computes
    /// adaptive gradients at its zero crossings, then applies hysteresis with optional thinning.
    /// </summary>
    internal class ShenCastanDetector : IGrayImgApplicable
    {
        private bool gradOnly;
        public bool GradOnly
        {
            get { return gradOnly; }
            set { gradOnly = value; }
        }

        private float smoothingFactor = .99f;
        private byte thresholdLow = 50;
        private byte thresholdHigh = 150;
        private int windowWidth = 7;
        private int thinningFactor = 1;

        private int OUTLINE = 3;
        private int MAG_SCALE = 10;
        private int threshFac = 10;


        public ShenCastanDetector(float smoothFac, byte threshLow, byte threshHigh, int winWidth, int thinFac)
        {
            // The smoothing factor is clamped to [0, 1] before it reaches ISEF.
            smoothingFactor = Math.Max(0, Math.Min(1, smoothFac));

            thresholdLow = threshLow;
            thresholdHigh = threshHigh;

            windowWidth = winWidth;
            // The border margin is tied to half the window, so the computeAdaptiveGradient window
            // never indexes outside the image.
            OUTLINE = winWidth / 2;

            thinningFactor = thinFac;
        }


        public void Apply(ImageGray img)
        {
            float[,] orig = new float[img.Height, img.Width];
            byte[,] edges = new byte[img.Height, img.Width];
            int i, j;

            //image copy
            for (i = 0; i < img.Height; i++)
                for (j = 0; j < img.Width; j++)
                {
                    // orig holds the pixel values until locateZeroCrossings overwrites it in place
                    // with the gradient.
                    orig[i, j] = img.Data[i, j];
                }


            float[,] smoothed = (new ISEFFilter(smoothingFactor)).CalcISEFImg(img);
            edges = computeBLI(smoothed, orig);
            locateZeroCrossings(orig, smoothed, edges);


            if (gradOnly)     // use it as an operator
            {
                for (i = 0; i < img.Height; i++)
                {
                    for (j = 0; j < img.Width; j++)
                    {
                        // Gradients are scaled by 10 and clamped to the byte range.
                        img.Data[i, j] = (byte)Math.Max(0, Math.Min(255, orig[i, j] * MAG_SCALE));
                    }
                }
                return;
            }


            thresholdEdges(orig, img.Data);

            for (i = 0; i < img.Height; i++)
                for (j = 0; j < img.Width; j++)
                {
                    // markConnected leaves 1 for kept pixels, so any nonzero value is turned into
                    // 255.
                    img.Data[i, j] = (byte)(img.Data[i, j] > 0 ? 255 : 0);
                }

        }

        /// <summary>
        /// Compute the buffered laplacian image.
        /// </summary>
        // Inputs:
        //      isef: float img after ISEF smoothing
        //      orig: copy of original img
        private byte[,] computeBLI(float[,] isef, float[,] orig)
        {
            int height = orig.GetLength(0);
            int width = orig.GetLength(1);
            byte[,] bli = new byte[height, width];

            for (int row = 0; row < height; row++)
                for (int col = 0; col < width; col++)
                {
                    if (row < OUTLINE || row >= (height - OUTLINE) || col < OUTLINE || col >= (width - OUTLINE))
                        continue; // skipping outline
                    // 1 where the smoothed value exceeds the original, otherwise 0.
                    bli[row, col] = (byte)((isef[row, col] - orig[row, col]) > 0 ? 1 : 0);
                }

            return bli;
        }


        /// <summary>
        /// Find zero crossings of BLI and do other Shen Castan stuff.
        /// </summary>
        private void locateZeroCrossings(float[,] orig, float[,] smoothed, byte[,] bli)
        {
            int height = orig.GetLength(0);
            int width = orig.GetLength(1);
            float gradValue;

            for (int row = 0; row < height; row++)
                for (int col = 0; col < width; col++)
                {
                    // Zeroing the margin makes markConnected treat these pixels as stops.
                    if (row < OUTLINE || row >= (height - OUTLINE) || col < OUTLINE || col >= (width - OUTLINE))    // image is now boundary
                    {
                        orig[row, col] = 0;
                        continue;
                    }

                    if (isCandidateEdge(bli, smoothed, row, col))
                    {
                        gradValue = computeAdaptiveGradient(bli, smoothed, row, col);
                        orig[row, col] = gradValue;
                    }
                    else
                        orig[row, col] = 0;
                }
        }


        /// <summary>
        /// Performs thresholding and edge finding.
        /// </summary>
        private void thresholdEdges(float[,] grad, byte[,] edges)
        {
            int height = grad.GetLength(0);
            int width = grad.GetLength(1);

            int i, j;

            for (i = 0; i < height; i++)
                for (j = 0; j < width; j++)
                {
                    edges[i, j] = 0;
                }

            for (i = 0; i < height; i++)
                for (j = 0; j < width; j++)
                {
                    if ((i < OUTLINE || i >= (height - OUTLINE) || j < OUTLINE || j >= (width - OUTLINE)))    // image is now boundary
                        continue;

                    // Gradients are scaled by threshFac (10) before they are compared with the
                    // byte thresholds.
                    if (grad[i, j] * threshFac > thresholdHigh)
                        markConnected(i, j, 0, thresholdLow, grad, edges);
                }


            for (i = 0; i < height; i++)
                for (j = 0; j < width; j++)
                {
                    if (edges[i, j] == byte.MaxValue)
                        edges[i, j] = 0; // remove edge tag for all edges left unprocessed
                }

        }

        /// <summary>
        /// Traces connected edges
        /// </summary>
        // i	- row
        // j	- col
        // level	- depth of the trace
        // threshLow - low threshold
        // grad		- grad image
        // edges	- thinned edges
        private int markConnected(int i, int j, int level, float threshLow, float[,] grad, byte[,] edges)
        {
            int height = grad.GetLength(0);
            int width = grad.GetLength(1);

            if (i >= height || i < 0 || j >= width || j < 0)
                return 0; // outside of image

            // byte.MaxValue in edges means visited but rejected; 1 means kept.
            if (edges[i, j] != 0)
                return 0; // already did this edge 

            if (grad[i, j] == 0)
                return 0; // at boundary, inside

            // A pixel at or below the low threshold is still visited and traced through, so
            // tracing can pass over weak pixels.
            edges[i, j] = (byte)((grad[i, j] * threshFac > threshLow) ? 1 : byte.MaxValue);

            // The neighbours in the order they are traced: up, down, right-up, right, right-down,
            // left-down, left, left-up.
            int[] di = { 0, 0, 1, 1, 1, -1, -1, -1 };
            int[] dj = { 1, -1, 1, 0, -1, -1, 0, 1 };

            // The pixels being traced wait on a stack instead of the call stack, so a long chain
            // cannot overflow it. Each entry: row, col, level, next neighbour, keep.
            Stack<int[]> trace = new Stack<int[]>();
            trace.Push(new int[] { i, j, level, 0, 0 });
            while (trace.Count > 0)
            {
                int[] p = trace.Peek();
                if (p[3] < 8)
                {
                    int r = p[0] + di[p[3]], c = p[1] + dj[p[3]];
                    p[3]++;
                    // same stops as for the first pixel: outside, already done, or no gradient
                    if (r < height && r >= 0 && c < width && c >= 0 && edges[r, c] == 0 && grad[r, c] != 0)
                    {
                        edges[r, c] = (byte)((grad[r, c] * threshFac > threshLow) ? 1 : byte.MaxValue);
                        p[4] = 1;
                        trace.Push(new int[] { r, c, p[2] + 1, 0, 0 });
                    }
                    continue;
                }
                trace.Pop();

                // With thinning factor n > 1, a pixel kept at a depth that is not a multiple of n
                // is demoted to rejected. With n = 1, no pixel is ever demoted.
                if ((p[4] > 0) && (p[2] > 0) && (thinningFactor > 0) && ((p[2] % thinningFactor) != 0))
                {
                    edges[p[0], p[1]] = byte.MaxValue;
                }
            }

            return 1;

        }


        /// <summary>
        /// checks if this pixel is one of the candidates for being an edge
        /// based on L-ori condition from BLI image
        /// </summary>
        private bool isCandidateEdge(byte[,] bli, float[,] orig, int row, int col)
        {
            // Neighbour reads at +-1 are valid only because callers skip the OUTLINE margin, which
            // must be at least 1.
            if (bli[row, col] == 1 && bli[row + 1, col] == 0)
                return (orig[row + 1, col] - orig[row - 1, col]) > 0;

            else if (bli[row, col] == 1 && bli[row, col + 1] == 0)
                return (orig[row, col + 1] - orig[row, col - 1]) > 0;

            else if (bli[row, col] == 1 && bli[row - 1, col] == 0)
                return (orig[row + 1, col] - orig[row - 1, col]) < 0;

            else if (bli[row, col] == 1 && bli[row, col - 1] == 0)
                return (orig[row, col + 1] - orig[row, col - 1]) < 0;


            return false;
        }


        /// <summary>
        /// Computes the adaptive gradient.
        /// </summary>
        private float computeAdaptiveGradient(byte[,] bli, float[,] orig, int row, int col)
        {
            float sumDark, sumLight;
            sumDark = sumLight = 0;
            float valDark, valLight;
            int numDark, numLight;
            numDark = numLight = 0;

            for (int i = -windowWidth / 2; i <= windowWidth / 2; i++)
                for (int j = -windowWidth / 2; j <= windowWidth / 2; j++)
                {
                    if (bli[row + i, col + j] > 0)
                    {
                        sumDark += orig[row + i, col + j];
                        numDark++;
                    }
                    else
                    {
                        sumLight += orig[row + i, col + j];
                        numLight++;
                    }
                }
            // The test is on the sum rather than the count, so a side with a sum of 0 also gives 0
            // and never divides by zero.
            valLight = (sumLight > 0 ? sumLight / numLight : 0);
            valDark = (sumDark > 0 ? sumDark / numDark : 0);

            return (valLight - valDark);
        }


    }
}
