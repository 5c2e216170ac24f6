namespace ImageSharp.Images
{
    /// <summary>
    /// Interface for the pixel types of the different image types
    /// (GrayData, RGBData and ComplexData).
    /// </summary>
    interface IPixelData
    {
    }
}
