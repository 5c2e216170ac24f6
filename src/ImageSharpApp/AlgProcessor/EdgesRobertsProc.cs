/*
 * Runs the Roberts detector on the grayscale image without any dialog and always returns true.
 */
using ImageSharp.Detections.EdgeDetectors.Gradient;
using ImageSharp.Images;


namespace ImageSharpApp.AlgProcessor
{
    class EdgesRobertsProc : AlgGrayImgProcessor
    {
        public override bool Apply(ImageGray img)
        {
            img.Apply(new Roberts());
            return true;
        }
    }
}
