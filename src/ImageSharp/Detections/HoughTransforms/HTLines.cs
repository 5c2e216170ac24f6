using System;
using System.Collections.Generic;
using System.Drawing;
using ImageSharp.Images;
using PointF = System.Drawing.PointF;

namespace ImageSharp.Detections.HoughTransforms
{
    /// <summary>
    /// Hough transform for straight lines: every pixel with a value above 0 votes into an
    /// angle-by-radius accumulator, and lines are read back from the cells that survive non-maximum
    /// suppression or thresholding.
    /// </summary>
    class HTLines
    {
        #region Properties

        private ImageGray img;
        /// <summary>
        /// Gets or sets the image to apply the hough transform on.
        /// </summary>
        public ImageGray Img
        {
            get { return img; }
            set { img = value; }
        }

        /// <summary>
        /// The default of 0.4 drops every cell whose NormedValue is below 40 % of the largest
        /// NormedValue found in the last vote pass.
        /// </summary>
        private float threshPercMaxVal = 0.4f;
        /// <summary>
        /// Gets or sets the threshold percentual for the maximum accumulator value. The Hough accumulator values will used for lines only if they are larger than ThreshPercMaxVal. This results in less lines in the result. The value is in [0, 1].
        /// </summary>
        public float ThreshPercMaxVal
        {
            get { return threshPercMaxVal; }
            set { threshPercMaxVal = value; }
        }

        /// <summary>
        /// Reset to 0 by clearAccus and at the start of GetOriginalHoughAccu. Thresholding and both
        /// drawing methods scale against it, so run a vote pass before calling them.
        /// </summary>
        private double maxNormedAccuVal;
        /// <summary>
        /// Gets the maximum accumulator value, divided by the line length in pixels.
        /// </summary>
        public double MaxNormedAccuVal
        {
            get { return maxNormedAccuVal; }
        }

        #endregion Properties


        #region Fields

        private double stepAngle;
        private double stepRadius;
        private int aSteps;
        private int rSteps;
        private int xCenter;
        private int yCenter;
        private bool useGradInfo;
        private bool useNMS;

        /// <summary>
        /// originalHoughAccu holds the raw votes, nmsAccu receives the suppression output, and
        /// resultAccu is what DetectLines turns into lines.
        /// </summary>
        private accuElem[,] originalHoughAccu;
        private accuElem[,] nmsAccu;
        private accuElem[,] resultAccu;

        #endregion Fields


        #region Constructor

        /// <summary>
        /// Initializes a new instance of the HTLines class.
        /// </summary>
        /// <param name="aSteps">The number of steps in the angle dimension of the accumulator.</param>
        /// <param name="rSteps">The number of steps in the radius dimension of the accumulator.</param>
        /// <param name="img">The available ImageGray.</param>
        /// <param name="isGradImg">Indicated if the img contains gradient information or if it's containing binary or uint8 data.</param>
        /// <param name="nms">Indicated if non maximum surpression should be applied in the accumulator calculation.
        /// E.g. set to true when img contains gradient image data.</param>
        public HTLines(int aSteps, int rSteps, ImageGray img, bool isGradImg, bool nms)
        {
            this.aSteps = aSteps;
            this.rSteps = rSteps;
            this.img = img;
            this.useGradInfo = isGradImg;
            this.useNMS = nms;
            // Radii are measured from the image centre, so they run from -radiusValue to
            // +radiusValue. The angle covers [0, PI) in aSteps steps, so 180 steps gives 1 degree
            // per step.
            xCenter = img.Width / 2;
            yCenter = img.Height / 2;
            stepAngle = Math.PI / aSteps;
            double radiusValue;
            radiusValue = Math.Sqrt(xCenter * xCenter + yCenter * yCenter);
            // The factor 2 spans the negative and positive radii. For example, a 640x480 image
            // gives a centre of (320, 240) and radiusValue 400, so with rSteps 800 each radius bin
            // is 1 pixel wide.
            stepRadius = 2.0 * radiusValue / rSteps;

            // All three grids are allocated and filled with elements once here. Later runs only
            // clear them and never reallocate.
            this.nmsAccu = new accuElem[aSteps, rSteps];
            this.originalHoughAccu = new accuElem[aSteps, rSteps];
            this.resultAccu = new accuElem[aSteps, rSteps];
            for (int i = 0; i < aSteps; i++)
            {
                for (int j = 0; j < rSteps; j++)
                {
                    nmsAccu[i, j] = new accuElem();
                    originalHoughAccu[i, j] = new accuElem();
                    resultAccu[i, j] = new accuElem();
                }
            }
        }

        #endregion Constructor


        #region Methods

        /// <summary>
        /// Detects lines, using the Hough accumulator.
        /// </summary>
        /// <returns>The resulting list of lines.</returns>
        public List<Line> DetectLines()
        {
            // Clearing first stops votes from an earlier call adding up. Thresholding also relies
            // on resultAccu cells outside the threshold already being cleared.
            clearAccus();
            GetOriginalHoughAccu();
            if (useNMS)
            {
                // Passing true also applies the ThreshPercMaxVal cut, so both branches honour the
                // threshold.
                nonMaximumSuppression(originalHoughAccu, true);
            }
            else // NMS off -> Thresholding
            {
                thresholding(originalHoughAccu);
            }
            return getLinesFromAccu(resultAccu);
        }


        /// <summary>
        /// Calculates and returns the original Hough accumulator of the image.
        /// </summary>
        /// <returns>The accumulator, each point has line length and amount.</returns>
        public accuElem[,] GetOriginalHoughAccu()
        {
            // Cleared first, so votes from an earlier call do not add up.
            clearAccus();
            for (int y = 0; y < img.Height; y++)
            {
                for (int x = 0; x < img.Width; x++)
                {
                    // Coordinates are shifted to the image centre to match the symmetric radius
                    // range set up in the constructor.
                    int xPos = x - xCenter;
                    int yPos = y - yCenter;
                    // Any nonzero value counts as an edge, so binary and uint8 input vote the same
                    // way apart from the weighting below.
                    if (img.Data[y, x] > 0) // edge found 
                    {
                        for (int aStep = 0; aStep < aSteps; aStep++)
                        {
                            double aStepRad = stepAngle * aStep;
                            // Adding rSteps / 2 moves negative radii to non-negative indices.
                            // Example: rho -3.2 with a bin width of 1 and rSteps 800 gives
                            // round(-3.2) + 400 = 397.
                            int rStep = (int)(Math.Round((xPos * Math.Cos(aStepRad) + yPos * Math.Sin(aStepRad)) / stepRadius) + rSteps / 2.0);
                            // A radius of exactly +radiusValue lands on index rSteps, one past the
                            // end, so the range check is needed even inside the image.
                            if (rStep >= 0 && rStep < rSteps)
                            {
                                originalHoughAccu[aStep, rStep].PxCount++;
                                // With gradient input each vote is weighted by value / 255, so a
                                // pixel at 255 adds 1.0 and one at 51 adds 0.2.
                                originalHoughAccu[aStep, rStep].Amount += useGradInfo ? (img.Data[y, x] / 255.0f) : 1.0f; // image is byte, histogram entry is float!
                                // The maximum is updated after every vote, so it is final only
                                // once the whole image has been scanned.
                                if (originalHoughAccu[aStep, rStep].NormedValue > maxNormedAccuVal)
                                {
                                    maxNormedAccuVal = originalHoughAccu[aStep, rStep].NormedValue;
                                }
                            }
                        }
                    }
                }
            }
            return originalHoughAccu;
        }


        /// <summary>
        /// Gets the accumulator's unnormed accumulated value (e.g. number of votes or intensities) at a specified line.
        /// </summary>
        /// <param name="line">The line, for which the accumulator value should be returned.</param>
        /// <returns>Returns the accumulator's accumulated value (e.g. number of votes or intensities) at the given line. 0 if the line doesn't fall into the histogram.</returns>
        public double GetAccuAmountAt(Line line)
        {
            return getSomeAccuAmountAt(line, false);
        }


        /// <summary>
        /// Gets the accumulator's normed accumulated value (e.g. number of votes or intensities) at a specified line.
        /// </summary>
        /// <param name="line">The line, for which the accumulator value should be returned.</param>
        /// <returns>Returns the accumulator's accumulated value (e.g. number of votes or intensities) at the given line. 0 if the line doesn't fall into the histogram.</returns>
        public double GetNormedAccuAmountAt(Line line)
        {
            return getSomeAccuAmountAt(line, true);
        }


        /// <summary>
        /// Gets the number of pixels in the image, which could vote for the specified line. This is the PxCount of the related histogram element.
        /// </summary>
        /// <param name="imgLine">The image line in question.</param>
        /// <returns>The number of image pixels, which could vote for the specified line.</returns>
        public int GetOriginalPixelCountAt(Line imgLine)
        {
            // The angle index is truncated, while the radius index comes from
            // getRadiusIndexFromImageLine. Lines that fall outside the accumulator give 0.
            int xPos = (int)(imgLine.Angle / stepAngle);
            int yPos = getRadiusIndexFromImageLine(imgLine);
            if (xPos >= 0 && xPos < originalHoughAccu.GetLength(0) && yPos >= 0 && yPos < originalHoughAccu.GetLength(1))
            {
                return originalHoughAccu[xPos, yPos].PxCount;
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Gets the average normed accumulator value around a specified image line. The averaging is done only over values which are > threshVal * maxAccuValue.
        /// </summary>
        /// <param name="imgLine">The ImageLine, around which the averaging should take place. The line itself is included.</param>
        /// <param name="threshVal">Determines, which accu values should be included in the averaging: Only those, which are > threshVal * maxAccuValue. maxAccuValue is the maximum accu value in the whole accumulator.</param>
        /// <returns>The average ImageLine at the specified image line.</returns>
        public double GetNormedAmountCountAround(Line imgLine, double threshVal)
        {
            // Averages the cell at this angle with its two radius neighbours, skipping neighbours
            // that fall outside the grid.
            int xPos = (int)(imgLine.Angle / stepAngle);
            int yPos = getRadiusIndexFromImageLine(imgLine);
            double accuSum = 0.0;
            int aroundOff = 1;
            int count = 0;
            if (xPos >= 0 && xPos < originalHoughAccu.GetLength(0))
            {
                for (int y = yPos - aroundOff; y <= yPos + aroundOff; y++)
                {
                    if (y >= 0 && y < originalHoughAccu.GetLength(1))
                    {
                        // While accuSum is still 0, every cell is counted whatever its value, so
                        // the first in-range cell always enters the average.
                        if (accuSum == 0.0f ||
                            originalHoughAccu[xPos, y].NormedValue > threshVal * maxNormedAccuVal)
                        {
                            accuSum += originalHoughAccu[xPos, y].NormedValue;
                            count++;
                        }
                    }
                }
            }
            // The result is 0 when the angle index is out of range or no cell was counted.
            if (count != 0)
            {
                return accuSum / count;
            }
            return 0.0;
        }


        /// <summary>
        /// Draws the polar Hough image without nms, normed, with a white background.
        /// </summary>
        /// <param name="points">The points which should be displayed in the polar image black.</param>
        /// <param name="img">The image to write the points into. Background is white.</param>
        public void DrawAccuPointsToImg(Point[] points, ImageGray img)
        {
            int xPos, yPos;
            // Angle runs along x and radius along y. Both loops are clipped to the smaller of the
            // accumulator and the target image.
            for (xPos = 0; xPos < originalHoughAccu.GetLength(0) && xPos < img.Width; xPos++)
            {
                for (yPos = 0; yPos < originalHoughAccu.GetLength(1) && yPos < img.Height; yPos++)
                {
                    img.Data[yPos, xPos] = 255;
                }
            }
            int xTemp, yTemp, aStep;
            double aStepRad;
            int rStep;
            foreach (Point p in points)
            {
                // Repeats the voting geometry for each given point, so only the cells that point
                // voted into are drawn.
                xTemp = p.X - xCenter;
                yTemp = p.Y - yCenter;
                for (aStep = 0; aStep < aSteps && aStep < img.Width; aStep++)
                {
                    aStepRad = stepAngle * aStep;
                    rStep = (int)(Math.Round((xTemp * Math.Cos(aStepRad) + yTemp * Math.Sin(aStepRad)) / stepRadius) + rSteps / 2.0);
                    if (rStep >= 0 && rStep < rSteps && rStep < img.Height)
                    {
                        // The largest normed value maps to 0 (black) and an empty cell maps to 255
                        // (white).
                        img.Data[rStep, aStep] = (byte)(255 - originalHoughAccu[aStep, rStep].NormedValue * 255 / maxNormedAccuVal);
                    }
                }
            }
        }


        /// <summary>
        /// Draws the hough accu to an image.
        /// </summary>
        /// <param name="img">The target image.</param>
        public void DrawAccuToImg(ImageGray img)
        {
            for (int xPos = 0; xPos < originalHoughAccu.GetLength(0) && xPos < img.Width; xPos++)
            {
                for (int yPos = 0; yPos < originalHoughAccu.GetLength(1) && yPos < img.Height; yPos++)
                {
                    // Reads resultAccu, so cells cleared by suppression or thresholding show as
                    // white.
                    img.Data[yPos, xPos] = (byte)(255 - resultAccu[xPos, yPos].NormedValue * 255 / maxNormedAccuVal);
                }
            }
        }


        /// <summary>
        /// Applies NonMaximum-Supression (NMS) on the specified accumulator.
        /// </summary>
        /// <param name="accu">The accumulator NMS is applied to.</param>
        /// <param name="withThresholding">Indicates if NMS should be followed by thresholding. The threshold is set in the ThreshPercMaxVal property.</param>
        /// <returns>The processed resultAccu histogram array.</returns>
        private accuElem[,] nonMaximumSuppression(accuElem[,] accu, bool withThresholding)
        {
            // Reads from accu and writes to nmsAccu, so a cell suppressed earlier in the loop
            // still counts as a neighbour for later cells.
            for (int a = 0; a < aSteps; a++)
            {
                // The angle axis is not wrapped: the first and last angle rows simply have no
                // neighbour on their outer side.
                int aOffBegin = (a == 0) ? 0 : -1; // neighbourhood width of 1: -1 to 1
                int aOffEnd = (a == aSteps - 1) ? 0 : 1;
                for (int r = 0; r < rSteps; r++)
                {
                    accu[a, r].CopyDataTo(nmsAccu[a, r]);
                    bool suppressed = false;
                    int rOffBegin = (r == 0) ? 0 : -1; // neighbourhood width of 1: -1 to 1
                    int rOffEnd = (r == rSteps - 1) ? 0 : 1;
                    // The threshold compares NormedValue, but the neighbour test below compares
                    // Amount.
                    if (withThresholding && nmsAccu[a, r].NormedValue < threshPercMaxVal * maxNormedAccuVal)
                    {
                        nmsAccu[a, r].Clear();
                    }
                    else
                    {
                        for (int iOff = aOffBegin; iOff <= aOffEnd && !suppressed; iOff++)
                        {
                            for (int jOff = rOffBegin; jOff <= rOffEnd && !suppressed; jOff++)
                            {
                                // Only a strictly larger neighbour suppresses a cell, so
                                // neighbouring cells of equal Amount all survive.
                                if (accu[a + iOff, r + jOff].Amount > accu[a, r].Amount)
                                {
                                    nmsAccu[a, r].Clear();
                                    suppressed = true;
                                }
                            }
                        }
                    }
                }
            }
            // From here on resultAccu and nmsAccu refer to the same array.
            resultAccu = nmsAccu;
            return resultAccu;
        }


        /// <summary>
        /// Sets all accumulator elements below the threshold (depending on ThreshPercMaxVal property) to zero.
        /// </summary>
        /// <param name="accu">The accumulator to apply thresholding on.</param>
        /// <returns>The processed resultAccu histogram array.</returns>
        private accuElem[,] thresholding(accuElem[,] accu)
        {
            for (int a = 0; a < aSteps; a++)
            {
                for (int r = 0; r < rSteps; r++)
                {
                    // Keeps cells at or above the threshold, the same boundary the NMS branch
                    // keeps. All other cells stay as clearAccus left them.
                    if (accu[a, r].NormedValue >= threshPercMaxVal * maxNormedAccuVal)
                    {
                        accu[a, r].CopyDataTo(resultAccu[a, r]);
                    }
                }
            }
            return resultAccu;
        }


        /// <summary>
        /// Gets the some (normed or unnormed, depending on normed) accumulator's accumulated value (e.g. number of votes or intensities) at a specified line.
        /// </summary>
        /// <param name="line">The line, for which the accumulator value should be returned.</param>
        /// <param name="normed">Indicates if a normed or unnormed accumulator's accumulated value should be returned.</param>
        /// <returns>Returns the accumulator's accumulated value (e.g. number of votes or intensities) at the given line. 0 if the line doesn't fall into the histogram.</returns>
        private double getSomeAccuAmountAt(Line line, bool normed)
        {
            // Out-of-range indices return 0 rather than throwing.
            int xPos = (int)(line.Angle / stepAngle);
            int yPos = getRadiusIndexFromImageLine(line);
            if (xPos >= 0 && xPos < originalHoughAccu.GetLength(0) && yPos >= 0 && yPos < originalHoughAccu.GetLength(1))
            {
                return (normed ? originalHoughAccu[xPos, yPos].NormedValue : originalHoughAccu[xPos, yPos].Amount);
            }
            else
            {
                return 0.0f;
            }
        }


        /// <summary>
        /// Gets the r-Index in the histogram of the corresponding param line. This is the algorithmic inverse direction of getImageLineFromAccuElem().
        /// Prerequisite: A param line has this form: s = x * cos(angle) + y * sin(angle).
        /// Note that there an offset of -1 pixel in x-direction and -1 pixel in y-direction. When this method is called after the transformation in HoughLines.apply, the line has an offset of 1 pixel, since 0/0 are its neutral elements.
        /// </summary>
        /// <param name="line">The param line, to get the r-index for.</param>
        /// <returns>The corresponding index of the line in the radius-dimension of the accumulator.</returns>
        private int getRadiusIndexFromImageLine(Line line)
        {
            // Takes the line's crossing with y = 0 in image coordinates and re-expresses the
            // radius about the image centre. Algebraically the result is Radius - xCenter*cos(a) -
            // yCenter*sin(a).
            PointF originPoint;
            originPoint = new PointF();
            originPoint.Y = 0;
            originPoint.X = (float)((line.Radius - originPoint.Y * Math.Sin(line.Angle)) / Math.Cos(line.Angle));
            originPoint.X = originPoint.X - xCenter;
            originPoint.Y = originPoint.Y - yCenter;
            double radiusValue = originPoint.X * Math.Cos(line.Angle) + originPoint.Y * Math.Sin(line.Angle);
            // Rounded the same way as in voting, so the lookup reads the cell that got the vote.
            return (int)(Math.Round(radiusValue / stepRadius) + rSteps / 2.0);
        }


        /// <summary>
        /// Gets a image line, specified by the Hough accumulator element, represented as ImageLine.
        /// The param line has e.g. this form: s = x * cos(angle) + y * sin(angle).
        /// Note that this line equation matches only for the size of width - 1 and height - 1. 
        /// Thus, you should call calcStartAndEndPoint() with respect to this line.
        /// </summary>
        /// <param name="a">The index in the angle direction of the accumulator.</param>
        /// <param name="r">The index in the radius direction of the accumulator.</param>
        /// <returns>An image line.</returns>
        private Line getImageLineFromAccuElem(int a, int r)
        {
            // The inverse of getRadiusIndexFromImageLine: the image radius equals the centre
            // radius + xCenter*cos(a) + yCenter*sin(a). Example for 640x480 with rSteps 800: angle
            // 0 at r = 400 gives the vertical line x = 320.
            double angle = stepAngle * a;
            double radiusValue = (r - rSteps / 2.0) * stepRadius;
            PointF originPoint;
            originPoint = new PointF();
            originPoint.Y = 0;
            originPoint.X = (float)((radiusValue - originPoint.Y * Math.Sin(angle)) / Math.Cos(angle));
            originPoint.X = originPoint.X + xCenter;
            originPoint.Y = originPoint.Y + yCenter;
            radiusValue = originPoint.X * Math.Cos(angle) + originPoint.Y * Math.Sin(angle);
            return new Line(angle, radiusValue);
        }


        /// <summary>
        /// Gets the lines from the accumulator, which have a value larger than threshold.
        /// These lines are saved in HoughLines2D.lines.
        /// </summary>
        /// <param name="accu">The accumulator to get the lines from.</param>
        /// <returns>The lines in accu, which are larger than threshold.</returns>
        private List<Line> getLinesFromAccu(accuElem[,] accu)
        {
            List<Line> result = new List<Line>();
            for (int a = 0; a < aSteps; a++)
            {
                for (int r = 0; r < rSteps; r++)
                {
                    // Every cell with a positive Amount becomes one line. Lines are ordered by
                    // angle first, then by radius.
                    if (accu[a, r].Amount > 0)
                    {
                        result.Add(getImageLineFromAccuElem(a, r));
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Clears all accumulators by Clear().
        /// </summary>
        private void clearAccus()
        {
            for (int a = 0; a < aSteps; a++)
            {
                for (int r = 0; r < rSteps; r++)
                {
                    nmsAccu[a, r].Clear();
                    originalHoughAccu[a, r].Clear();
                    resultAccu[a, r].Clear();
                }
            }
            maxNormedAccuVal = 0;
        }

        #endregion Methods
    }
}
