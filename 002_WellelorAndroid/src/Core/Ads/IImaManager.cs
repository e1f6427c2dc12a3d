using System;

namespace Wellelor.Core.Ads
{
    /// <summary>
    /// Plays the video ads of an ad tag (IMA) before the content.
    /// </summary>
    public interface IImaManager
    {
        ImaManagerState State { get; }

        event Action<ImaManagerState> StateChanged;

        /// <summary>Asks the ad server for the ads of the tag and plays them in the given view.</summary>
        void RequestAds(string adTagUrl, object videoView);

        void Pause();

        void Resume();
    }
}
