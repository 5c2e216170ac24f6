/*
 * Runs the Laplace detector on the grayscale image without any dialog and always returns true.
 */
using ImageSharp.Detections.EdgeDetectors.Derivative2;
using ImageSharp.Images;


namespace ImageSharpApp.AlgProcessor
{
    class EdgesLaplaceProc : AlgGrayImgProcessor
    {
        public override bool Apply(ImageGray img)
        {
            img.Apply(new Laplace());
            return true;
        }
    }
}
