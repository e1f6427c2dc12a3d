// Stand-in for the Android host's part in starting the app and for Android Auto: creates the application
// through its JNI constructor and calls OnCreate on the main thread, starts the launcher activity, then
// binds the media browser service as the car does, asks for the root and children, and sends commands
// through the media session.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Media.Browse;
using Android.Media.Session;
using Android.OS;
using Android.Runtime;
using Android.Service.Media;
using Wellelor.Android;
using Wellelor.Android.MediaService;

namespace AndroidHost
{
    public sealed class AutoHost
    {
        public const string AutoPackageName = "com.google.android.projection.gearhead";

        public WellelorApplication Application { get; private set; }
        public CyrodorMediaBrowserService Service { get; private set; }
        public MainActivity Activity { get; private set; }

        /// <summary>Starts the app as the system does when its process starts.</summary>
        public static AutoHost Start()
        {
            var host = new AutoHost();
            host.OnMain(() =>
            {
                host.Application = new WellelorApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                host.Application.OnCreate();
            });
            return host;
        }

        /// <summary>Starts the launcher activity (the manifest's MAIN/LAUNCHER one) as the system does: created, then resumed.</summary>
        public void Launch()
        {
            OnMain(() =>
            {
                var instrumentation = new Android.App.Instrumentation();
                Activity = new MainActivity();
                instrumentation.CallActivityOnCreate(Activity, null);
                instrumentation.CallActivityOnResume(Activity);
            });
        }

        /// <summary>Pauses the launcher activity as the system does when the user leaves the app.</summary>
        public void Pause() => OnMain(() => new Android.App.Instrumentation().CallActivityOnPause(Activity));

        /// <summary>Resumes it as the system does when the user comes back.</summary>
        public void Resume() => OnMain(() => new Android.App.Instrumentation().CallActivityOnResume(Activity));

        /// <summary>Binds the media browser service, which the system creates and starts.</summary>
        public MediaBrowserService.BrowserRoot Connect(string clientPackageName = AutoPackageName)
        {
            MediaBrowserService.BrowserRoot root = null;
            OnMain(() =>
            {
                Service ??= new CyrodorMediaBrowserService();
                if (Service.SessionToken == null)
                {
                    Service.OnCreate();
                }
                root = Service.OnGetRoot(clientPackageName, 1000, new Bundle());
            });
            return root;
        }

        /// <summary>Asks the children of a node and waits for the service's answer (null: loading failed).</summary>
        public IList<MediaBrowser.MediaItem> LoadChildren(string mediaId, TimeSpan timeout)
        {
            var answer = new TaskCompletionSource<IList<MediaBrowser.MediaItem>>(TaskCreationOptions.RunContinuationsAsynchronously);
            OnMain(() => Service.OnLoadChildren(mediaId, new MediaBrowserService.Result(result => answer.TrySetResult(result as IList<MediaBrowser.MediaItem>))));
            if (!answer.Task.Wait(timeout))
            {
                throw new TimeoutException("No children sent for " + mediaId);
            }
            return answer.Task.Result;
        }

        public MediaController Controller => new MediaController(Application, Service.SessionToken);

        /// <summary>Runs an action on the app's main thread and waits for it.</summary>
        public void OnMain(Action action)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            new Handler(Looper.MainLooper).Post(() =>
            {
                try
                {
                    action();
                    done.SetResult(true);
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            done.Task.GetAwaiter().GetResult();
        }
    }
}
