/*
 * Builds one HeaderInfo when constructed, from the server config values and the current culture
 * name, and exposes that same instance afterwards.
 */
using System.Globalization;
using Communication.Wellelor.Request.Parameters;
using MobileAPI.Model;

namespace Communication.AppServer
{
    /// <summary>
    /// The mobile API header values, taken from the server config.
    /// </summary>
    public class AppServerHeaders : IAppServerHeaders
    {
        public AppServerHeaders(IServerConfig serverConfig)
        {
            HeaderInfo = new HeaderInfo(
                appProductName: serverConfig.Product,
                appClientApp: serverConfig.ClientApp,
                appBuild: serverConfig.ClientVersion,
                appLanguageCode: serverConfig.Language,
                deviceDeviceId: serverConfig.DeviceId,
                devicePlatform: serverConfig.Platform.ToString(),
                deviceModel: serverConfig.DeviceModel,
                deviceOsName: serverConfig.OsType,
                deviceOsVersion: serverConfig.OsVersion,
                connectionCarrier: serverConfig.SimCarrier,
                traitsLocale: CultureInfo.CurrentCulture.Name);
        }

        public HeaderInfo HeaderInfo { get; }
    }
}
