/*
 * Runs the Sobel detector on the grayscale image without any dialog and always returns true.
 */
using ImageSharp.Detections.EdgeDetectors.Gradient;
using ImageSharp.Images;


namespace ImageSharpApp.AlgProcessor
{
    class EdgesSobelProc : AlgGrayImgProcessor
    {
        public override bool Apply(ImageGray img)
        {
            img.Apply(new Sobel());
            return true;
        }
    }
}
