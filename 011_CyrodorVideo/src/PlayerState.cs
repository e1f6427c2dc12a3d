namespace Cyrodor.Video
{
    /// <summary>
    /// Stopped before anything plays, after a failure and when the video has ended.
    /// </summary>
    public enum PlayerState
    {
        Stopped,
        Buffering,
        Playing,
        Paused
    }
}
