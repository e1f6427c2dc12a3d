/*
 * Sets a contact key asynchronously with a success flag, toggles in-app messaging and reads a
 * device id.
 */
using System.Threading.Tasks;

namespace Wellelor.Core.Service
{
    public interface IMarketingCloudUtils
    {
        Task<bool> SetContactKey(string key);

        void EnableInAppMessaging(bool isEnabled);

        string GetMarketingCloudDeviceId();
    }
}
