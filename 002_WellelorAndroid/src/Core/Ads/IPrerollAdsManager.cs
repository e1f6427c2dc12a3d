namespace Wellelor.Core.Ads
{
    /// <summary>
    /// Gets the first chance at the remote transport commands while a pre-roll ad runs.
    /// </summary>
    public interface IPrerollAdsManager
    {
        /// <summary>Returns true when the command was taken by the running ad.</summary>
        bool HandleRemotePause();
        bool HandleRemotePlay();
        bool HandleRemoteSkip();
    }
}
