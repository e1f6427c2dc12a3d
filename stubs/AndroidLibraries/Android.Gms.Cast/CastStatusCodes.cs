// Stand-in for Play services CastStatusCodes (with the CommonStatusCodes it extends).
namespace Android.Gms.Cast
{
    public partial class CastStatusCodes
    {
        public const int Success = 0;
        public const int NetworkError = 7;
        public const int InternalError = 8;
        public const int Error = 13;
        public const int Interrupted = 14;
        public const int Timeout = 15;
        public const int Canceled = 2002;
        public const int AuthenticationFailed = 2000;
        public const int InvalidRequest = 2001;
        public const int NotAllowed = 2003;
        public const int ApplicationNotFound = 2004;
        public const int ApplicationNotRunning = 2005;
        public const int MessageTooLarge = 2006;
        public const int MessageSendBufferTooFull = 2007;
        public const int Failed = 2100;
        public const int Replaced = 2103;
        public const int ErrorServiceCreationFailed = 2200;
        public const int ErrorServiceDisconnected = 2201;
        public const int ErrorStoppingServiceFailed = 2202;
        public const int DeviceConnectionSuspended = 2475;
    }
}
