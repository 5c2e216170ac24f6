using System.Drawing;

namespace ImageSharp.Images
{
    /// <summary>
    /// Interface for the different image types.
    /// </summary>
    interface IImage
    {
        /// <summary>
        /// Gets the height of the image
        /// </summary>
        int Height { get; }

        /// <summary>
        /// Gets the width of the image
        /// </summary>
        int Width { get; }

        /// <summary>
        /// Gets a representation of the pixel for the 
        /// image at the given index.
        /// </summary>
        /// <param name="x">The x location</param>
        /// <param name="y">The y locaiton</param>
        /// <returns>The corresponding pixel</returns>
        IPixelData GetValueAt(int x, int y);

        /// <summary>
        /// Sets the value at the given index.
        /// </summary>
        /// <param name="x">The x location</param>
        /// <param name="y">The y locaiton</param>
        /// <param name="value">The new value for the pixel</param>
        void SetValueAt(int x, int y, IPixelData value);

        /// <summary>
        /// Converts the image to a Bitmap image.
        /// </summary>
        /// <returns>the bitmap reperesentation of the image</returns>
        Bitmap ToBitmap();

        /// <summary>
        /// Clones the image instance and creates a new.
        /// </summary>
        /// <returns>The cloned image</returns>
        IImage Clone();

        /// <summary>
        /// Copies the array from the passed image instance to the current array.
        /// </summary>
        /// <param name="img">The image to copy</param>
        void CopyFrom(IImage img);
    }
}
