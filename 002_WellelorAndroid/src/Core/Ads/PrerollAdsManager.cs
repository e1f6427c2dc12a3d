namespace Wellelor.Core.Ads
{
    /// <summary>
    /// While a pre-roll ad plays, the remote controls act on the ad: pause and play pause and
    /// resume it, and skip is refused; otherwise the commands go to the player.
    /// </summary>
    public class PrerollAdsManager : IPrerollAdsManager
    {
        private readonly IImaManager imaManager;

        public PrerollAdsManager(IImaManager imaManager)
        {
            this.imaManager = imaManager;
        }

        public bool HandleRemotePause()
        {
            if (imaManager.State != ImaManagerState.Playing)
            {
                return false;
            }

            imaManager.Pause();
            return true;
        }

        public bool HandleRemotePlay()
        {
            if (imaManager.State != ImaManagerState.Paused)
            {
                return imaManager.State == ImaManagerState.Playing;
            }

            imaManager.Resume();
            return true;
        }

        public bool HandleRemoteSkip()
        {
            return imaManager.State == ImaManagerState.Playing || imaManager.State == ImaManagerState.Paused;
        }
    }
}
