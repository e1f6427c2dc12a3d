namespace Cyrodor.Video
{
    /// <summary>
    /// How the video fits its element: stretched, whole inside it, or cropped to fill it.
    /// </summary>
    public enum VideoContentMode
    {
        Fill,
        AspectFit,
        AspectFill
    }
}
