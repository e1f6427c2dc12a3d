using System.Threading.Tasks;
using Android.Content;
using Wellelor.Android.MarketingCloud;
using Wellelor.Core.Service;
using Java.Lang;
using Exception = System.Exception;

namespace Wellelor.Android.MarketingCloud;

/// <summary>
/// A class describing the marketingcloud utils for android
/// </summary>
public class MarketingCloudUtilsAndroid : Object, IMarketingCloudUtils
{
    /// <summary>
    /// A method to handle setting a contact key and creating the profile on marketingcloud if it did not exist
    /// </summary>
    /// <param name="key">The key to use(e.g. the Accounts mail)</param>
    /// <returns>True if the mail got successfully set</returns>
    public Task<bool> SetContactKey(string key)
    {
        return MarketingCloudManagerAndroid.SetContactKey(key);
    }

    /// <summary>
    /// A method to enable or disable the display of inapp message events
    /// </summary>
    /// <param name="isEnabled">Should be enabled</param>
    public void EnableInAppMessaging(bool isEnabled)
    {
        MarketingCloudManagerAndroid.EnableInAppMessaging(isEnabled);
    }

    /// <summary>
    /// Gets the marketing cloud device id
    /// </summary>
    /// <returns>The device id</returns>
    public string GetMarketingCloudDeviceId()
    {
            try
            {
                // DeviceId stays null until the push module is ready. The fallback text is
                // returned in place of an id, both when no id exists yet and on any exception.
                return MarketingCloudManagerAndroid.DeviceId ?? "Device Id not registered";
            }
            catch (Exception)
            {
                return "Device Id not registered";
            }
        
    }
}
