/*
 * Banner ad kinds, banner and interstitial ad events, and ImaManagerState values. Members are
 * numbered by default from zero in declared order.
 */
namespace Wellelor.Core.Ads
{
    public enum BannerAdType
    {
        Standard,
        Adaptive
    }

    public enum BannerAdEvent
    {
        FailedToLoad,
        Loaded,
        Opened
    }

    public enum InterstitialAdEvent
    {
        Closed,
        Displayed,
        FailedToLoad,
        Loaded
    }

    public enum ImaManagerState
    {
        Idle,
        Loading,
        Playing,
        Paused,
        Completed,
        Error
    }
}
