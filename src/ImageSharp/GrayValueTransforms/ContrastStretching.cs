using System.Drawing;

using ImageSharp.Images;

namespace ImageSharp.GrayValueTransforms
{
    /// <summary>
    /// Applies contrast stretching to gray images.
    /// </summary>
	// connects mapping function to pixel values (piecewise linear function as well as defined by 2 points p1, p2)
	// create look-up table by setting new transfer function
    class ContrastStretching : IGrayImgApplicable
    {
        private Point p1;
        private Point p2;

        /// <summary>
        /// Create a new instance initializing the corner points for the
        /// generally used function to obtain new pixel values.
        /// </summary>
        public ContrastStretching(byte grayOld1, byte grayNew1, byte grayOld2, byte grayNew2)
        {
            p1 = new Point(grayOld1, grayNew1);
            p2 = new Point(grayOld2, grayNew2);
            // Points are ordered by their old gray value so the middle segment always runs from p1
            // to p2.
            if (grayOld2 < grayOld1)
            {
                Point swap = p1;
                p1 = p2;
                p2 = swap;
            }
        }

        /// <summary>
        /// Apply contrast stretching to a gray image.
        /// </summary>
        public void Apply(ImageGray img)
        {
            new FunctionApplication(contrStretchFunc).Apply(img);
        }

        /// <summary>
        /// Function linearily mapping the input value into the new value.
        /// </summary>
        private byte contrStretchFunc(byte pxValue)
        {
			// piecewise linear mapping function
            if (pxValue < p1.X)
                return (byte)((double)p1.Y / p1.X * pxValue);
            else if (pxValue > p2.X)
            {
                // When p2.X is 255 this branch cannot run, since no byte value is greater than
                // 255.
                double a2 = (255 - p2.Y) / (255 - (double)p2.X);
                return (byte)(a2 * pxValue + 255 - a2 * 255);
            }
            else
            {
                // When both points have the same X, every value in the middle branch equals that
                // X, and the line through p2 gives p2.Y for it without dividing by zero.
                if (p2.X == p1.X)
                    return (byte)p2.Y;
                double a = (p2.Y - (double)p1.Y) / (p2.X - p1.X);
                return (byte)(a * pxValue + p2.Y - a * p2.X);
            }
        }
    }
}
