// Stand-in for Play services MediaStatus: the receiver's player state, idle reason and custom data.
namespace Android.Gms.Cast
{
    public partial class MediaStatus : Java.Lang.Object
    {
        public const int PlayerStateUnknown = 0;
        public const int PlayerStateIdle = 1;
        public const int PlayerStatePlaying = 2;
        public const int PlayerStatePaused = 3;
        public const int PlayerStateBuffering = 4;
        public const int PlayerStateLoading = 5;
        public const int IdleReasonNone = 0;
        public const int IdleReasonFinished = 1;
        public const int IdleReasonCanceled = 2;
        public const int IdleReasonInterrupted = 3;
        public const int IdleReasonError = 4;

        public MediaStatus(MediaInfo mediaInfo, int playerState, int idleReason, Org.Json.JSONObject customData)
        {
            MediaInfo = mediaInfo;
            PlayerState = playerState;
            IdleReason = idleReason;
            CustomData = customData;
        }

        public MediaInfo MediaInfo { get; }
        public int PlayerState { get; }
        public int IdleReason { get; }
        public Org.Json.JSONObject CustomData { get; }
    }
}
