/*
 * Relays Facebook SDK login results to the manager in FacebookManager, which must be set before
 * the SDK calls back. Errors are logged before they are relayed, and success passes the SDK's
 * current access token instead of the callback's result object.
 */
using Com.Facebook;
using Java.Lang;
using Cyrodor.UI.Logging;

namespace Wellelor.Android.Facebook
{
  public class AndroidFacebookLoginCallback : Object, global::Com.Facebook.IFacebookCallback
  {
    public AndroidFacebookManager FacebookManager { get; set; }
    
    public void OnCancel()
    {
      FacebookManager.Cancel();
    }

    public void OnError(FacebookException p0)
    {
      Logs.Error("Facebook Error:" + p0.Message);
      FacebookManager.OnError();
    }

    public void OnSuccess(Object p0)
    {
      FacebookManager.OnSuccess(AccessToken.CurrentAccessToken);
    }
  }
}
