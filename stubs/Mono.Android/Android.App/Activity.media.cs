// Stand-in for Android.App.Activity (part): the user's answer to runtime-permission requests.
using System.Collections.Generic;

namespace Android.App
{
    public partial class Activity
    {
        static readonly HashSet<string> refusedPermissions = new HashSet<string>();

        /// <summary>Sets whether the user refuses the permission when asked; refusing also takes back an earlier grant.</summary>
        public static void SetUserRefuses(string permission, bool refuses)
        {
            lock (grantedPermissions)
            {
                if (refuses)
                {
                    refusedPermissions.Add(permission);
                    grantedPermissions.Remove(permission);
                }
                else
                    refusedPermissions.Remove(permission);
            }
        }
    }
}
