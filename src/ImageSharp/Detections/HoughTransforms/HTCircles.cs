/*
 * Declares an empty class in the Hough transform namespace, with no fields or methods.
 */
namespace ImageSharp.Detections.HoughTransforms
{
    class HTCircles
    {
    }
}
