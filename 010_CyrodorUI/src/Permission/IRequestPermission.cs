/*
 * Checks or asks for a PermissionType; asking takes a callback Action that receives no result
 * argument.
 */
using System;

namespace Cyrodor.UI.Permission
{
    public interface IRequestPermission
    {
        void AskForPermission(PermissionType type, Action permissionCallbackAction);
        void Dispose();
        bool HasPermission(PermissionType type);
    }
}
