using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content.PM;
using Cyrodor.UI.Permission;
using Cyrodor.UI.Threading;

namespace Wellelor.Tests.UI
{
    /// <summary>The app's activity is not part of this code base: this one forwards permission results as it would.</summary>
    public class HostActivity : Activity, IRegisterPermissionResponse
    {
        readonly List<OnViewRequestPermissionsResult> handlers = new List<OnViewRequestPermissionsResult>();

        public void RegisterOnPermissionsResultAction(OnViewRequestPermissionsResult aAction) => handlers.Add(aAction);

        public void UnregisterOnPermissionsResultAction(OnViewRequestPermissionsResult aAction) => handlers.Remove(aAction);

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            foreach (var handler in handlers.ToArray())
                handler(requestCode, permissions, grantResults);
        }
    }

    /// <summary>Tests that go through the process-wide ServiceLocator run alone.</summary>
    [Xunit.CollectionDefinition("UI", DisableParallelization = true)]
    public class UICollection
    {
    }

    static class UIQueues
    {
        /// <summary>Waits until everything posted to the queue so far has run.</summary>
        public static void Drain(IThreadQueue queue)
        {
            var done = new ManualResetEventSlim();
            queue.Post(done.Set);
            done.Wait(5000);
        }
    }
}
