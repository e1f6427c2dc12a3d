namespace Cyrodor.Video
{
    /// <summary>
    /// A player a VideoElement can show; NativePlayer is the platform player behind it.
    /// </summary>
    public interface IVideoPlayer
    {
        object NativePlayer { get; }
    }
}
