// Stand-in for com.google.android.gms.ads.LoadAdError (Play services ads 22).
namespace Android.Gms.Ads
{
    public partial class LoadAdError : global::Java.Lang.Object
    {
        /// <summary>
        /// The library defines these error codes on AdRequest, not on LoadAdError.
        /// </summary>
        public const int ErrorCodeInvalidRequest = 1;
        public const int ErrorCodeNoFill = 3;

        public LoadAdError(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; }
        public string Message { get; }
    }
}
