namespace Wellelor.Core.PlayerHelper
{
    /// <summary>
    /// Tuned: a channel is playing as tuned; Dirty: the listener moved off the tuned lineup, so smart
    /// tune can bring it back; Post: the first track has started and the track buttons apply.
    /// </summary>
    public enum TunedState
    {
        None,
        Tuned,
        Dirty,
        Post
    }

    public enum ListeningMode
    {
        LivePlayer,
        OnDemand
    }

    /// <summary>
    /// The like button the remote controls offer for the current track: Like to like it, Dislike to
    /// take the like back.
    /// </summary>
    public enum RemoteLikeButtonState
    {
        None,
        Like,
        Dislike
    }

    public enum SkipReason
    {
        ButtonSkip,
        TrackEnded
    }
}
