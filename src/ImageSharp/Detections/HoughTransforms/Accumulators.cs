/*
 * Holds Hough accumulator cells. accuElem keeps a summed intensity, an estimated pixel count and a
 * length (a squared radius for circles), and derives a normalized score from them. maxAccuElem
 * pairs a cell reference with two integer indices, A and R. The copy methods move the three values
 * between cells or into a HoughLine, where Amount lands in Accuval.
 */
namespace ImageSharp.Detections.HoughTransforms
{
    internal class accuElem
    {
        public float Amount;            // Sum of the intensities of the pixels that add to this accumulator
        public int PxCount;             // the estimated number of pixels in the image line
        public float LineLength;        // On Line Detections - Line Length, on Circle Detections - squared radius

        /// <summary>
        /// Scales Amount by PxCount over LineLength, so Amount 50, PxCount 20 and LineLength 40
        /// give 25; a zero LineLength yields 0 instead of dividing.
        /// </summary>
        public float NormedValue
        {
            get
            {
                return LineLength != 0 ? Amount * PxCount / LineLength : 0;
            }
        }

        #region Constructors

        public accuElem() { }

        public accuElem( float amount, int pxCount, float lineLength )
        {
            this.Amount = amount;
            this.PxCount = pxCount;
            this.LineLength = lineLength;
        }

        #endregion

        /// <summary>
        /// Zeroes all three values so the cell can start a new accumulation.
        /// </summary>
        public void Clear()
        {
            Amount = 0f;
            PxCount = 0;
            LineLength = 0f;
        }

        public static void CopyData( accuElem from, accuElem to )
        {
            to.Amount = from.Amount;
            to.PxCount = from.PxCount;
            to.LineLength = from.LineLength;
        }

        public void CopyDataTo( accuElem to )
        {
            to.Amount = this.Amount;
            to.PxCount = this.PxCount;
            to.LineLength = this.LineLength;
        }

        public void CopyDataTo( HoughLine to )
        {
            to.Accuval = this.Amount;
            to.PxCount = this.PxCount;
            to.LineLength = this.LineLength;
        }

        public void CopyDataFrom( accuElem from )
        {
            this.Amount = from.Amount;
            this.PxCount = from.PxCount;
            this.LineLength = from.LineLength;
        }

    }


    /// <summary>
    /// Links the indices A and R to a referenced cell; Clear only drops that reference and leaves
    /// the referenced accuElem's values untouched.
    /// </summary>
    internal class maxAccuElem
    {
        public int A;
        public int R;
        public accuElem Elem;

        #region Constructors

        public maxAccuElem() { }

        public maxAccuElem( int a, int r, accuElem elem )
        {
            this.A = a;
            this.R = r;
            this.Elem = elem;
        }
        #endregion


        public void Clear()
        {
            A = 0;
            R = 0;
            Elem = null;
        }
    }
}
