using Android.App;
using Com.Facebook;

namespace Wellelor.Android
{
    /// <summary>
    /// The launcher screen: what the notification, a push tap and a restart open.
    /// </summary>
    public class MainActivity : Activity
    {
        /// <summary>
        /// Receives the Facebook login results the activity is given.
        /// </summary>
        public ICallbackManager FacebookCallbackManager { get; } = CallbackManagerFactory.Create();
    }
}
