using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Com.Facebook;
using Cyrodor.UI.Permission;

namespace Wellelor.Android
{
    /// <summary>
    /// The launcher screen: what the notification, a push tap and a restart open.
    /// </summary>
    public class MainActivity : Activity, IRegisterPermissionResponse
    {
        private readonly List<OnViewRequestPermissionsResult> permissionsResultActions = new List<OnViewRequestPermissionsResult>();

        /// <summary>
        /// Receives the Facebook login results the activity is given.
        /// </summary>
        public ICallbackManager FacebookCallbackManager { get; } = CallbackManagerFactory.Create();

        public void RegisterOnPermissionsResultAction(OnViewRequestPermissionsResult aAction) => permissionsResultActions.Add(aAction);

        public void UnregisterOnPermissionsResultAction(OnViewRequestPermissionsResult aAction) => permissionsResultActions.Remove(aAction);

        /// <summary>
        /// Hands the result to the registered actions (RequestPermission's, which ask through this activity).
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            foreach (var action in permissionsResultActions.ToArray())
            {
                action(requestCode, permissions, grantResults);
            }
        }
    }
}
