namespace Wellelor.Core.PlayerHelper
{
    /// <summary>
    /// Tuned: a channel was tuned; Post: its first track has started and the track buttons apply;
    /// Dirty (of the lineup): the listener skipped off the tuned lineup, so smart tune can bring it back.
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
}
