/*
 * A plain holder of app, device, OS, locale, platform and brand values that serves as
 * IAppParamsProvider. Nothing is computed or checked, so the code building it fills each property.
 * Strings not set stay null, and IsTablet stays false.
 */
using Communication.Wellelor;

namespace Wellelor.Core.Setup
{
    public class AppParamsProvider : IAppParamsProvider
    {
        public bool IsTablet { get; set; }
        public string ApplicationVersion { get; set; }
        public string DeviceLocaleLanguage { get; set; }
        public string DeviceLocaleCountry { get; set; }
        public string DeviceManufacturer { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceModelLong { get; set; }
        public string LanguageCode { get; set; }
        public string OsVersion { get; set; }
        public string OsType { get; set; }
        public string OsName { get; set; }
        public PlatformType Platform { get; set; }
        public AppBrand AppBrand { get; set; }
        public string ClientApp { get; set; }
        public string Product { get; set; }
    }
}
