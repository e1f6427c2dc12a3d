/*
 * Permission kinds, plus a bool-returning delegate for Android permission results keyed by request
 * code.
 */
namespace Cyrodor.UI.Permission
{
    public delegate bool OnViewRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults);

    public enum PermissionType
    {
        Camera,
        Microphone
    }
}
