using ImageSharp;
using ImageSharp.Images;

namespace ImageSharpApp.AlgProcessor
{
    /// <summary>
    /// An algorithm interface, which is
    /// the baseinterface for all algorithms.
    /// </summary>
    interface IAlgProcessor
    {
        /// <summary>
        /// Applies the algorithm and changes the given 
        /// image to the result.
        /// </summary>
        /// <param name="img">The image to process</param>
        /// <returns>True, if the process was successful</returns>
        bool Apply(IImage img);
    }
}
