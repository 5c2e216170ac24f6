namespace ImageSharpApp.AlgProcessor
{
    /// <summary>
    /// Base interface for the parameters of an algorithm, which its
    /// processor keeps and its dialog edits.
    /// </summary>
    interface IAlgParameters
    {
    }
}
