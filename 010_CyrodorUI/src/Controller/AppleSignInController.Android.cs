/*
 * Reports Apple Sign In as unavailable on Android, and requesting a code throws synchronously
 * instead of returning a task.
 */
using System.Threading.Tasks;

namespace Cyrodor.UI.Controller
{
    public class AppleSignInControllerAndroid : IAppleSignInController
    {
        public bool IsCompatible => false;

        public Task<string> TryGetAuthorizationCode()
        {
            throw new System.NotImplementedException("Apple Sign In is incompatible on Android");
        }
    }
}
