/*
 * Checks and requests the camera or microphone runtime permission through the activity supplied by
 * IActivityService. When the permission is missing, it registers a one-shot result handler if the
 * activity implements IRegisterPermissionResponse, then calls RequestPermissions. The pending
 * field holds the way to unregister the newest handler, so a later request or Dispose detaches one
 * that never got an answer. Only one outstanding request is tracked at a time.
 */
using System;
using System.Linq;
using Android.App;
using Cyrodor.UI.Utils;
using AndroidPermission = Android.Content.PM.Permission;

namespace Cyrodor.UI.Permission
{
    /// <summary>
    /// Runtime permissions through the current activity. The result reaches this class through the
    /// activity's IRegisterPermissionResponse; the callback runs only when the permission was
    /// granted (callers ask again from it).
    /// </summary>
    public class RequestPermission : IRequestPermission
    {
        public RequestPermission(IActivityService activityService)
        {
            this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
        }

        public void AskForPermission(PermissionType type, Action permissionCallbackAction)
        {
            // When the permission is already granted, the callback runs at once, with no dialog
            // and no handler.
            if (HasPermission(type))
            {
                permissionCallbackAction?.Invoke();
                return;
            }

            Activity activity = activityService.Activity;
            var register = activity as IRegisterPermissionResponse;
            OnViewRequestPermissionsResult handler = null;
            // The handler is declared as null first so that the lambda can refer to itself when it
            // unregisters.
            handler = (requestCode, permissions, grantResults) =>
            {
                // Returning false leaves results for other request codes to other handlers.
                if (requestCode != REQUEST_CODE)
                {
                    return false;
                }
                register?.UnregisterOnPermissionsResultAction(handler);
                pending = null;
                // An empty grantResults array counts as not granted. With a single permission
                // requested, All checks that one result.
                if (grantResults.Length > 0 && grantResults.All(result => result == AndroidPermission.Granted))
                {
                    permissionCallbackAction?.Invoke();
                }
                return true;
            };
            if (register != null)
            {
                // Detaches the handler of an earlier request that was never answered, so only the
                // newest request's callback can fire.
                pending?.Invoke();
                register.RegisterOnPermissionsResultAction(handler);
                pending = () => register.UnregisterOnPermissionsResultAction(handler);
            }
            // If the activity does not implement IRegisterPermissionResponse, the request is still
            // sent, but no handler hears the result and the callback never runs.
            activity.RequestPermissions(new[] { ToManifest(type) }, REQUEST_CODE);
        }

        public void Dispose()
        {
            pending?.Invoke();
            pending = null;
        }

        public bool HasPermission(PermissionType type)
        {
            return activityService.Activity.CheckSelfPermission(ToManifest(type)) == AndroidPermission.Granted;
        }

        private static string ToManifest(PermissionType type)
        {
            // Any type other than Camera maps to RecordAudio.
            return type == PermissionType.Camera ? Android.Manifest.Permission.Camera : Android.Manifest.Permission.RecordAudio;
        }

        /// <summary>
        /// Every request uses this same code, so results are matched by this code alone and not per
        /// call.
        /// </summary>
        private const int REQUEST_CODE = 1016;
        private readonly IActivityService activityService;
        private Action pending;
    }
}
