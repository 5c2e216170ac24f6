namespace ImageSharp.Images
{
    /// <summary>
    /// This structure represents the pixel data.
    /// This is specified in an integer pattern, because we want
    /// two write the pixels quick.
    /// </summary>
    struct PixelData
    {
        /// <summary>
        /// specifies the blue value.
        /// </summary>
        public byte B;
        /// <summary>
        /// specifies the green value.
        /// </summary>
        public byte G;
        /// <summary>
        /// specifies the red value.
        /// </summary>
        public byte R;
        /// <summary>
        /// specifies the alpha value.
        /// </summary>
        public byte A;
    }
}
