// Stand-in for com.facebook.login.LoginManager (Facebook Android SDK). A login opens the Facebook dialog;
// here the dialog is the caller of FinishLogIn / CancelLogIn / FailLogIn, which report to the callback
// registered on the callback manager as the SDK does.
using System.Collections.Generic;
using Com.Facebook;

namespace Com.Facebook.Login
{
    public partial class LoginManager : global::Java.Lang.Object
    {
        public static LoginManager Instance { get; } = new LoginManager();

        IFacebookCallback callback;

        /// <summary>The permissions asked by the login in progress, null when none is.</summary>
        public IList<string> RequestedPermissions { get; private set; }

        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
        {
            (callbackManager as CallbackManagerImpl)?.Callbacks.Add(callback);
            this.callback = callback;
        }

        public void LogInWithReadPermissions(global::Android.Content.Context activity, IEnumerable<string> permissions)
        {
            RequestedPermissions = new List<string>(permissions);
        }

        public void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        public void FinishLogIn(string token, params string[] grantedPermissions)
        {
            RequestedPermissions = null;
            AccessToken.CurrentAccessToken = new AccessToken(token, grantedPermissions);
            callback?.OnSuccess(AccessToken.CurrentAccessToken);
        }

        public void CancelLogIn()
        {
            RequestedPermissions = null;
            callback?.OnCancel();
        }

        public void FailLogIn(string message)
        {
            RequestedPermissions = null;
            callback?.OnError(new FacebookException(message));
        }
    }
}
