// Stand-in for com.facebook.FacebookException (Facebook Android SDK).
namespace Com.Facebook
{
    public partial class FacebookException : global::Java.Lang.Exception
    {
        public FacebookException(string message) : base(message) { }
    }
}
