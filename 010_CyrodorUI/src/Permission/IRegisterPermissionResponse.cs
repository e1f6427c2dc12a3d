/*
 * Adds or removes OnViewRequestPermissionsResult delegates that receive permission request
 * results.
 */
namespace Cyrodor.UI.Permission
{
    public interface IRegisterPermissionResponse
    {
        void RegisterOnPermissionsResultAction(OnViewRequestPermissionsResult aAction);
        void UnregisterOnPermissionsResultAction(OnViewRequestPermissionsResult aAction);
    }
}
