// Stand-in for com.facebook.FacebookCallback (Facebook Android SDK): the outcome of a login.
namespace Com.Facebook
{
    public partial interface IFacebookCallback : global::Android.Runtime.IJavaObject
    {
        void OnCancel();
        void OnError(FacebookException error);
        void OnSuccess(global::Java.Lang.Object result);
    }
}
