using Communication.Wellelor;

namespace Wellelor.Core.Setup
{
    /// <summary>
    /// What the app knows of itself and of the device at start, read by the parts that describe
    /// the client to the server.
    /// </summary>
    public interface IAppParamsProvider
    {
        bool IsTablet { get; }
        string ApplicationVersion { get; }
        string DeviceLocaleLanguage { get; }
        string DeviceLocaleCountry { get; }
        string DeviceManufacturer { get; }
        string DeviceModel { get; }
        string DeviceModelLong { get; }
        string LanguageCode { get; }
        string OsVersion { get; }
        string OsType { get; }
        string OsName { get; }
        PlatformType Platform { get; }
        AppBrand AppBrand { get; }
        string ClientApp { get; }
        string Product { get; }
    }
}
