using ImageSharp.Images;

namespace ImageSharp.GrayValueTransforms
{
    /// <summary>
    /// Performance a grayscale transformation LUTa.
    /// </summary>
	// holds LUT table 
    class LUTApplication : IGrayImgApplicable
    {
        /// <summary>
        /// The table is stored without copying and must hold 256 entries, because every byte value
        /// is used as an index.
        /// </summary>
        private byte[] lut;

        /// <summary>
        /// Create a new instance with a given LUTa.
        /// </summary>
        public LUTApplication(byte[] lut)
        {
            this.lut = lut;
        }

        /// <summary>
        /// Apply the grayscale transformation LUT to the given image.
        /// </summary>
        public void Apply(ImageGray img)
        {
            for (int r = 0; r < img.Height; r++)
                for (int c = 0; c < img.Width; c++)
                {
                    // Each pixel is changed in place; since the table gives each input value one
                    // fixed output, the order of the pixels does not matter.
                    img.Data[r, c] = lut[img.Data[r, c]];
                }
        }
    }
}
