using ImageSharp.Images;

namespace ImageSharp.GrayValueTransforms
{
    /// <summary>
    /// Gray value transformation using a given functional dependency.
    /// </summary>
	// encapsulates transform function (member variable)
	// applies transfer function to pxs in img
    class FunctionApplication : IGrayImgApplicable
    {
        /// <summary>
        /// Defines a function for the gray value transformation.
        /// </summary>
        /// <param name="pxValue">The value to transform.</param>
        /// <returns>The transformed value.</returns>
        public delegate byte TransformFunction(byte pxValue);

        /// <summary>
        /// The function is called once for every pixel, not once for each of the 256 gray values,
        /// so on large images a lookup table is cheaper.
        /// </summary>
        private TransformFunction transFunc;

        /// <summary>
        /// Create a new instance initializing it with a callback for the desired
        /// transformation function.
        /// </summary>
        public FunctionApplication(TransformFunction transFunc)
        {
            this.transFunc = transFunc;
        }

        /// <summary>
        /// Apply the given transformation function to the image.
        /// </summary>
        public void Apply(ImageGray img)
        {
            // A null function leaves the image unchanged.
            if (transFunc == null)
                return;

            for (int r = 0; r < img.Height; r++)
                for (int c = 0; c < img.Width; c++)
                {
                    img.Data[r, c] = transFunc(img.Data[r, c]);
                }
        }
    }
}
