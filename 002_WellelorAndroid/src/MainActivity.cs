using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Com.Facebook;
using Cyrodor.UI.App;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Permission;
using Cyrodor.UI.Widget;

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

        /// <summary>
        /// Shows the layer service's main window, which holds the layers the app added at start.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The lists' cells all take view type 0 (ItemType's default); the loader row takes the next one.
            CyrodorListAdapter.TypeCount = 1;
            SetContentView((View)ServiceLocator.GetService<ILayerService>().MainWindow.NativeWindow);
        }

        protected override void OnResume()
        {
            base.OnResume();
            var application = ServiceLocator.GetService<AndroidApplicationContext>().Application;
            application.SetCurrentActivity(this);
            // Back in the foreground: the app's only screen is current again.
            application.CheckForBackgroundApplication();
        }

        protected override void OnPause()
        {
            var application = ServiceLocator.GetService<AndroidApplicationContext>().Application;
            application.RemoveCurrentActivity(this);
            // With no activity current the app is in the background.
            application.CheckForBackgroundApplication();
            base.OnPause();
        }
    }
}
