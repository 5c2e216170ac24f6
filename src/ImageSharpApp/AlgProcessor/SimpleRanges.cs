namespace ImageSharpApp.AlgProcessor
{
    /// <summary>
    /// A range of bytes.
    /// </summary>
    class ByteRange
    {
        /// <summary>
        /// The minimum value in the range.
        /// </summary>
        public byte Min;

        /// <summary>
        /// The maximum value in the range.
        /// </summary>
        public byte Max;

        /// <summary>
        /// Constructs a new instance of a ByteRange.
        /// </summary>
        /// <param name="min">The minimum value.</param>
        /// <param name="max">The maximum value.</param>
        public ByteRange(byte min, byte max)
        {
            // No ordering between min and max is enforced.
            Min = min;
            Max = max;
        }
    }


    /// <summary>
    /// A range of ints.
    /// </summary>
    class IntRange
    {
        /// <summary>
        /// The minimum value in the range.
        /// </summary>
        public int Min;

        /// <summary>
        /// The maximum value in the range.
        /// </summary>
        public int Max;

        /// <summary>
        /// Constructs a new instance of a IntRange.
        /// </summary>
        /// <param name="min">The minimum value.</param>
        /// <param name="max">The maximum value.</param>
        public IntRange(int min, int max)
        {
            Min = min;
            Max = max;
        }
    }

    /// <summary>
    /// A range of floats.
    /// </summary>
    class FloatRange
    {
        /// <summary>
        /// The minimum value in the range.
        /// </summary>
        public float Min;

        /// <summary>
        /// The maximum value in the range.
        /// </summary>
        public float Max;

        /// <summary>
        /// Constructs a new instance of a FloatRange.
        /// </summary>
        /// <param name="min">The minimum value.</param>
        /// <param name="max">The maximum value.</param>
        public FloatRange(float min, float max)
        {
            Min = min;
            Max = max;
        }
    }

    /// <summary>
    /// A range of doubles.
    /// </summary>
    class DoubleRange
    {
        /// <summary>
        /// The minimum value in the range.
        /// </summary>
        public double Min;

        /// <summary>
        /// The maximum value in the range.
        /// </summary>
        public double Max;

        /// <summary>
        /// Constructs a new instance of a DoubleRange.
        /// </summary>
        /// <param name="min">The minimum value.</param>
        /// <param name="max">The maximum value.</param>
        public DoubleRange(double min, double max)
        {
            Min = min;
            Max = max;
        }
    }
}
