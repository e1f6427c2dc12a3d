using System;
using System.Collections.Generic;
using Communication.AppServer;

namespace Communication.Wellelor.Request.Parameters
{
	/// <summary>
	/// The server addresses come from the WELLELOR_API_BASE environment variable, e.g.
	/// "http://127.0.0.1:5080/api/", and default to the production API. When it is set, the
	/// mobile API is the same host. Device values are filled in by the app at start.
	/// </summary>
	public class ServerConfig : IServerConfig
	{
		public const string API_BASE_VARIABLE = "WELLELOR_API_BASE";

		public ServerConfig()
		{
			var apiBase = Environment.GetEnvironmentVariable(API_BASE_VARIABLE);
			ApiBase = string.IsNullOrEmpty(apiBase) ? ApiUrl.API_BASE_URL_PROD : apiBase;
			CustomMMAEnabled = !string.IsNullOrEmpty(apiBase);
			ApiMMABase = CustomMMAEnabled && Uri.TryCreate(apiBase, UriKind.Absolute, out var uri) ? uri.GetLeftPart(UriPartial.Authority) : "";
		}

		public string ApiBase { get; }
		public string ApiMMABase { get; }
		public string ClientApp { get; set; } = "MUSIC_MOBILE";
		public string ClientVersion { get; set; } = typeof(ServerConfig).Assembly.GetName().Version.ToString();
		public bool CustomMMAEnabled { get; }
		public string DeviceId { get; set; } = Guid.NewGuid().ToString();
		public string DeviceModel { get; set; }
		public string IpAddress { get; set; }
		public string Language { get; set; } = "en";
		public string OsType { get; set; } = "Android";
		public string OsVersion { get; set; } = Environment.OSVersion.Version.ToString();
		public PlatformType Platform { get; set; } = PlatformType.Android;
		public string Product { get; set; } = "MUSIC";
		public string SimCarrier { get; set; }
		public IEnumerable<String> SupportedFeatures { get; set; } = new List<string>();
	}
}
