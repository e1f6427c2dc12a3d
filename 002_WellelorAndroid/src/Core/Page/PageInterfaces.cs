/*
 * Lists named page backgrounds and defines a manager that sets one by enum or by Uri. Uri
 * backgrounds can be blurred and can carry a callback for when they load. The manager also plays,
 * pauses and stops a background video, and resets.
 */
using System;

namespace Wellelor.Core.Page
{
    /// <summary>
    /// The background a page shows behind its content.
    /// </summary>
    public enum Background
    {
        Default,
        Movies,
        TvShows,
        Lobby,
        Video,
        UserAccount,
        OnDemandSports,
        Live,
        LiveTV,
        AdultCasino,
        ContactSupport,
        Loading,
        LeftFullWidth,
        RightFullWidth,
        Tertiary,
        Search
    }

    public interface IBackgroundManager
    {
        void PlayBackgroundVideo();

        void PauseBackgroundVideo();

        void StopBackgroundVideo();

        void Reset();

        void SetBackground(Background background);

        void SetBackgroundUrl(Uri url, bool blurred = false);

        void SetBackgroundUrl(Uri url, Action onBackgroundLoaded, bool blurred = false);
    }
}
