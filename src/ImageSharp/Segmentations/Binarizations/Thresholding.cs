/*
 * Turns gray images into black-and-white ones in place, using one of four rules. The rules are a
 * fixed threshold, Otsu's threshold chosen from the histogram, marking pixels whose sign relative
 * to a threshold differs from a neighbor's, and a rule that computes center-surround ganglion
 * activations from box means and then Otsu-thresholds them. OtsuThresholding reuses Thresholding,
 * and ADBinarization reuses OtsuThresholding on its activation image. Every Apply writes its
 * result back into img, either pixel by pixel or by replacing img.Data.
 */
using ImageSharp.HistOps;
using ImageSharp.Images;
using ImageSharp.Maths;
using System;

namespace ImageSharp.Segmentations.Binarizations
{
    internal class Thresholding : IGrayImgApplicable
    {
        private byte threshold = 128;

        public Thresholding(){}

        public Thresholding( byte threshold )
        {
            this.threshold = threshold;
        }

        public void Apply( ImageGray img )
        {
            for ( int i = 0; i < img.Height; i++ )
            {
                for ( int j = 0; j < img.Width; j++ )
                {
                    // Only values strictly above the threshold become 255; a pixel equal to it,
                    // e.g. 128 with the default, becomes 0.
                    img.Data[i, j] = (byte) ( img.Data[i, j] > threshold ? 255 : 0 );
                }
            }
        }

    }
    internal class OtsuThresholding : IGrayImgApplicable
    {
        public void Apply( ImageGray img )
        {
            img.Apply( new Thresholding( (byte) GetOtsuThreshold( img ) ) );
        }

        /// <summary>
        /// Scans candidates 1 to 255 once, tracking the weight of gray values up to i, the mean of
        /// that lower class and the mean of the rest. It returns the i with the largest
        /// w0*(1-w0)*(mean1-mean0)^2, and the first maximum wins on ties. It returns -1 when no i
        /// has a cumulative weight strictly between 0 and 1, as with an image of a single gray
        /// value.
        /// </summary>
        public int GetOtsuThreshold( ImageGray img )
        {
            float[] p = gvalProb( img );

            float w_avg = gvalAvg( p );
            float[] w_cum = new float[256]; float[] w_cum_new = new float[256];
            float[] w1 = new float[256];
            double[] var = new double[256];
            int gcap = -1;

            w_cum[0] = p[0];
            for ( int i = 1; i <= 255; i++ )
            {
                w_cum[i] = w_cum[i - 1] + p[i];

                // Skipping weights of exactly 0 or 1 keeps both divisions below away from zero;
                // such i leave var[i] at 0 and are never chosen.
                if ( w_cum[i] > 0 && w_cum[i] < 1 )
                {
                    // Running mean of the lower class: the previous class sum w_cum[i-1]*mean plus
                    // i*p[i], divided by the new weight. For example, p[0]=0.5 and p[1]=0.25 give
                    // (0.5*0 + 1*0.25)/0.75 = 1/3.
                    w_cum_new[i] = ( w_cum[i - 1] * w_cum_new[i - 1] + i * p[i] ) / w_cum[i];
                    // Mean of the upper class: the total mean minus the lower class's share of it,
                    // divided by the remaining weight 1-w_cum[i].
                    w1[i] = ( w_avg - w_cum[i] * w_cum_new[i] ) / ( 1 - w_cum[i] );

                    var[i] = w_cum[i] * ( 1 - w_cum[i] ) * Math.Pow( w1[i] - w_cum_new[i], 2 );

                    if ( gcap == -1 || var[i] > var[gcap] )
                    {
                        gcap = i;
                    }
                }
            }
            return gcap;

        }


        /**calculates the probabilities of the grey values occurance
        * @param image
        * @return prob[i] is the Probabillity of a grey value
        */
        private float[] gvalProb( ImageGray img )
        {
            // Probabilities are histogram counts divided by the pixel count; prob has 256 entries,
            // one per gray value.
            int[] hist = HistogramOps.CalcHist( img );
            float[] prob = new float[256];
            float size = img.Height * img.Width;

            for ( int i = 0; i < hist.Length; i++ )
            {
                prob[i] = hist[i] / size;
            }
            return prob;
        }

        /**Calculate the Weighted Average
        * @param p totalproability
        * @return WEigthted Average
        */
        private float gvalAvg( float[] p )
        {
            float w_avg = 0;
            for ( int i = 0; i <= 255; i++ )
            {
                // Since the probabilities sum to 1, adding p[i]*(i+1) and then subtracting 1
                // equals, up to rounding, the plain mean, the sum of p[i]*i.
                w_avg = w_avg + p[i] * ( i + 1 );
            }

            w_avg = w_avg - 1; //weighted average
            return w_avg;
        }
    }
    internal class ZeroCrossings : IGrayImgApplicable
    {
        private byte threshold = 128;
        #region Constructors

        public ZeroCrossings() { }

        public ZeroCrossings( byte threshold )
        {
            this.threshold = threshold;
        }

        #endregion
        public void Apply( ImageGray img )
        {
            // the signs are read from a copy, since img is overwritten with the result as it goes
            byte[,] data = (byte[,])img.Data.Clone();

            for ( int row = 0; row < img.Height; row++ )
            {
                for ( int col = 0; col < img.Width; col++ )
                {
                    // neighbor pixel coordinates
                    int left = ( col == 0 ) ? col + 1 : col - 1;
                    // At the borders the opposite neighbor is used instead: column 0 compares with
                    // column 1, and the last row with the row above.
                    int down = ( row == img.Height - 1 ) ? row - 1 : row + 1;
                    // calculte signums
                    int sgnValue = MathCalc.SignOwn( data[row, col] - threshold );
                    int sgnLeft = MathCalc.SignOwn( data[row, left] - threshold );
                    int sgnDown = MathCalc.SignOwn( data[down, col] - threshold );

                    // output result - check for zero crossing
                    byte newValue = 255;
                    // The pixel turns black only when its SignOwn result equals both neighbors';
                    // any difference toward the left or downward neighbor leaves it white (255).
                    if ( sgnValue == sgnLeft && sgnValue == sgnDown )
                    {
                        newValue = 0;
                    }

                    // apply
                    img.Data[row, col] = newValue;
                }
            }
        }


    }
    internal class ADBinarization : IGrayImgApplicable
    {
        private GanglionCell[] gcells;
        /// <summary>
        /// Default cells as (Sr, Cr) pairs: surrounds 7, 3, 3 and 1 around centers 1, 1, 0 and 0.
        /// </summary>
        public ADBinarization()
        {
            this.gcells = new GanglionCell[4];
            gcells[0] = new GanglionCell( 7, 1 );
            gcells[1] = new GanglionCell( 3, 1 );
            gcells[2] = new GanglionCell( 3, 0 );
            gcells[3] = new GanglionCell( 1, 0 );
        }

        public ADBinarization( GanglionCell[] gcells )
        {
            this.gcells = gcells;
        }

        /// <summary>
        /// Builds a new image of OFF-center activations, Otsu-thresholds it, then swaps its pixel
        /// array into img.
        /// </summary>
        public void Apply( ImageGray img )
        {
            ImageGray resImg = thresholdHVS( img );
            img.Data = resImg.Data;
        }

        /// <summary>
        /// One receptive field given by two radii; getGanglionActivations uses Cr as the center box
        /// radius and Sr as the surround box radius.
        /// </summary>
        public class GanglionCell
        {
            public int Sr;
            public int Cr;

            public GanglionCell() { }
            public GanglionCell( int sr, int cr )
            {
                this.Sr = sr;
                this.Cr = cr;
            }

        }



        private enum Methods { ON_Center, OFF_Center }

        /// <summary>
        /// Always uses OFF-center responses, so regions darker than their surround get high
        /// activation and therefore dark output pixels before thresholding.
        /// </summary>
        private ImageGray thresholdHVS( ImageGray img )
        {
            ImageGray resImg = getGangliaActivations( img, Methods.OFF_Center );
            resImg.Apply( new OtsuThresholding() );

            return resImg;
        }

        private ImageGray getGangliaActivations( ImageGray img, Methods method )
        {
            ImageGray resImg = new ImageGray( img.Width, img.Height );

            // transforming the information in the 'gcells' array to an array with all the surround regions
            // needed and the number identifying where is the surround information for each cell
            //
            int i, j;
            // Collects every Cr and Sr radius so that each box size is summed only once. With the
            // default cells this gives [1,7,1,3,0,3,0,1], which sorts to [0,0,1,1,1,3,3,7] and
            // compacts to masks [0,1,3,7].
            int[] cells = new int[2 * gcells.Length];
            for ( i = 0; i < gcells.Length; i++ )
            {
                cells[2 * i] = gcells[i].Cr;
                cells[2 * i + 1] = gcells[i].Sr;
            }
            Array.Sort( cells );
            // deleting repetitions - it is assumed that surround radiuses are higher than carrier ones in every cell
            for ( i = j = 0; i < cells.Length - 1; i++ )
            {
                // j marks the last kept value; in a sorted array any value that differs from it is
                // new and moves to slot j+1.
                if ( cells[j] != cells[i + 1] )
                {
                    j++;
                    cells[j] = cells[i + 1];
                }
            }
            int cellCount = j + 1;
            int[] masks = new int[cellCount];
            for ( i = 0; i < cellCount; i++ )
            {
                masks[i] = cells[i];
            }


            // obtaining the information of the sum of the pixel intensity for each mask at each pixel
            // 
            MaskInfo[,,] carrier = new MaskInfo[cellCount, img.Height, img.Width];
            for ( i = 0; i < cellCount; i++ )
            {
                for ( j = 0; j < img.Height; j++ )
                {
                    for ( int k = 0; k < img.Width; k++ )
                    {
                        // MaskInfo is a class, so each entry must be allocated before
                        // getCarrierInformation writes its fields.
                        carrier[i, j, k] = new MaskInfo();
                    }
                }
            }

            getCarrierInformation( img, masks, carrier );

            // obtaining the information of the average intensity on, and outside, each receptive field
            // (carrier and surround)
            //
            GanglionInfo[,,] ganglionIntensities = new GanglionInfo[gcells.Length, img.Height, img.Width];

            for ( i = 0; i < gcells.Length; i++ )
            {
                int c_mask = 0;
                int s_mask = 0;
                // Finds the mask indexes of this cell's radii. The search stops once the surround
                // is found, which relies on masks being ascending and the surround radius being
                // the larger one. For Sr 3, Cr 0 and masks [0,1,3,7] it gives c_mask 0 and s_mask
                // 2.
                for ( j = 0; s_mask == 0 && j < cellCount; j++ )
                {
                    if ( masks[j] == gcells[i].Cr )
                    {
                        c_mask = j;
                    }
                    else if ( masks[j] == gcells[i].Sr )
                    {
                        s_mask = j;
                    }
                }
                for ( j = 0; j < img.Height; j++ )
                {
                    for ( int k = 0; k < img.Width; k++ )
                    {
                        ganglionIntensities[i, j, k] = new GanglionInfo();
                        int c_sum = carrier[c_mask, j, k].Sum;
                        int c_px_count = carrier[c_mask, j, k].PxCount;
                        int s_sum = carrier[s_mask, j, k].Sum;
                        int s_px_count = carrier[s_mask, j, k].PxCount;
                        // C is the mean over the center box, and S is the mean over the ring
                        // between the two boxes. With Cr 0 and Sr 1 at an interior pixel the boxes
                        // hold 1 and 9 pixels, so the ring holds 8.
                        ganglionIntensities[i, j, k].C = ( (float) c_sum ) / ( (float) c_px_count );
                        ganglionIntensities[i, j, k].S = ( (float) s_sum - c_sum ) / ( (float) s_px_count - c_px_count );
                    }
                }
            }

            // obtaining the final ganglion values, considering the luminosity control
            // (ganglion with higher contrast, weighted by intensity on the maximum's)
            //
            for ( int _y = 0; _y < img.Height; _y++ )
            {
                for ( int _x = 0; _x < img.Width; _x++ )
                {
                    // At each pixel only the cell with the strongest contrast for the chosen
                    // method contributes, and the output inverts its activation.
                    int maxContrastIndex = getMaxContrastGanglionInfo( img, _x, _y, ganglionIntensities, method );
                    int activation = calcGanglionActivation( ganglionIntensities[maxContrastIndex, _y, _x], method );
                    resImg.Data[_y, _x] = (byte) ( 255 - activation );
                }
            }

            return resImg;
        }

        private int getMaxContrastGanglionInfo( ImageGray img, int x, int y, GanglionInfo[,,] ginfos, Methods method )
        {
            int n = 0;
            // Ties keep the earlier cell, since only a strictly larger contrast replaces the
            // current best.
            float max_contrast = ( method == Methods.ON_Center ? ginfos[0, y, x].C - ginfos[0, y, x].S : ginfos[0, y, x].S - ginfos[0, y, x].C );
            for ( int i = 1; i < ginfos.GetLength( 0 ); i++ )
            {
                GanglionInfo gi = ginfos[i, y, x];
                float contrast = ( method == Methods.ON_Center ? gi.C - gi.S : gi.S - gi.C );
                if ( contrast > max_contrast )
                {
                    n = i;
                    max_contrast = contrast;
                }
            }
            return n;
        }

        private int calcGanglionActivation( GanglionInfo ginfo, Methods method )
        {
            int dark_noise = 10;    // a standard value, no idea of what would be more suitable

            float contrast;
            int res = 0;

            // Contrast is S-C for OFF-center and C-S for ON-center; a contrast of zero or below
            // leaves the activation at 0, which becomes output 255.
            contrast = ginfo.S - ginfo.C;
            if ( method == Methods.ON_Center )
                contrast = -contrast;

            if ( contrast > 0 )
            {
                float mean = ( method == Methods.ON_Center ? ginfo.C : ginfo.S ) + dark_noise;
                // Activation grows with contrast and is capped at 255. For example, OFF-center
                // with S 100 and C 60 gives contrast 40 and mean 110, so 40*365/150 = 97.3 is cast
                // to 97 and the output pixel becomes 158.
                res = Math.Min( 255, (int) ( contrast * ( mean + 255f ) / ( mean + contrast ) ) );
            }

            return res;
        }

        /** obtaining the mask info (pixel intensity sum, pixel sum and number of pixels in each mask at each pixel)
        * 
        */
        private void getCarrierInformation( ImageGray img, int[] masks, MaskInfo[,,] carrier )
        {
            // Each radius r is summed separately. A radius for which 2r is not smaller than both
            // image sides is skipped, and its entries keep Sum -1 and PxCount 0.
            for ( int k = 0; k < masks.Length; k++ )
            {
                // Radius 0 covers a single pixel, so its sum is the pixel value and its count is
                // 1.
                if ( masks[k] == 0 )
                {
                    for ( int _y = 0; _y < img.Height; _y++ )
                    {
                        for ( int _x = 0; _x < img.Width; _x++ )
                        {
                            carrier[k, _y, _x].Sum = img.Data[_y, _x];
                            carrier[k, _y, _x].PxCount = 1;
                        }
                    }
                }
                else if ( img.Width > 2 * masks[k] && img.Height > 2 * masks[k] )
                {
                    // Horizontal pass: a running sum over the 2r+1 columns centered on each pixel,
                    // clipped at the borders, goes into SumUpperRow. The loop runs r columns past
                    // the width so the last columns also get their window.
                    for ( int _y = 0; _y < img.Height; _y++ )
                    {
                        int last = img.Data[_y, 0];
                        int sum = 0;
                        for ( int _x = 0; _x < img.Width + masks[k]; _x++ )
                        {
                            if ( _x < img.Width )
                                sum += img.Data[_y, _x];
                            if ( _x >= masks[k] )
                            {
                                if ( _x > 2 * masks[k] )
                                {
                                    // Once the window is full, the value leaving on the left is
                                    // subtracted, and last moves to the next column to leave. With
                                    // r 1, at x 3 it removes column 0 and then points at column 1.
                                    sum -= last;
                                    last = img.Data[_y, _x - 2 * masks[k]];
                                }
                                carrier[k, _y, _x - masks[k]].SumUpperRow = sum;
                                if ( _y == 0 )
                                {
                                    // Counts the columns inside the image for the window centered
                                    // at x-r. The count depends only on the column, so it is
                                    // computed on row 0 and reused for every row; with r 1 and
                                    // width 5 the spans for columns 0 to 4 are 2, 3, 3, 3 and 2.
                                    carrier[k, 0, _x - masks[k]].ColSpan =
                                        ( ( _x < 2 * masks[k] ) ? _x + 1 :
                                            ( ( _x < img.Width ) ? 2 * masks[k] + 1 :
                                                2 * masks[k] - _x + img.Width ) );
                                }
                            }
                        }
                    }
                    // Vertical pass: the same slide runs over SumUpperRow down each column, giving
                    // the full box sum. The pixel count is ColSpan times the number of rows inside
                    // the image.
                    for ( int _x = 0; _x < img.Width; _x++ )
                    {
                        int last = carrier[k, 0, _x].SumUpperRow;
                        int sum = 0;
                        for ( int _y = 0; _y < img.Height + masks[k]; _y++ )
                        {
                            if ( _y < img.Height )
                                sum += carrier[k, _y, _x].SumUpperRow;
                            if ( _y >= masks[k] )
                            {
                                if ( _y > 2 * masks[k] )
                                {
                                    sum -= last;
                                    last = carrier[k, _y - ( 2 * masks[k] ), _x].SumUpperRow;
                                }
                                carrier[k, _y - masks[k], _x].Sum = sum;
                                carrier[k, _y - masks[k], _x].PxCount = carrier[k, 0, _x].ColSpan *
                                    ( ( _y < 2 * masks[k] ) ? _y + 1 :
                                        ( ( _y < img.Height ) ? 2 * masks[k] + 1 :
                                            2 * masks[k] - _y + img.Height ) );
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SumUpperRow and ColSpan hold the horizontal pass's results, which the vertical pass
        /// reads.
        /// </summary>
        private class MaskInfo
        {
            public int Sum = -1;
            public int SumUpperRow;
            public int ColSpan;
            public int PxCount;
        }

        /// <summary>
        /// Mean intensities of one cell at one pixel: C over the center box and S over the
        /// surrounding ring.
        /// </summary>
        private class GanglionInfo
        {
            public float S;
            public float C;
        }

    }
}
