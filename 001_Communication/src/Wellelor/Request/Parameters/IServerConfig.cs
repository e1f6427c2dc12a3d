/*
 * Client configuration: API base addresses, app version, device identity, OS, language, carrier,
 * platform and supported features. The Platform enum in this file lists only iOS and Android.
 */
using System;
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parameters
{
	public enum Platform
	{
		IOS,
		Android,
	}

	public interface IServerConfig
	{
		string ApiBase { get; }
		string ApiMMABase { get; }
		string ClientApp { get; }
		string ClientVersion { get; }
		bool CustomMMAEnabled { get; }
		string DeviceId { get; }
		string DeviceModel { get; }
		string IpAddress { get; }
		string Language { get; }
		string OsType { get; }
		string OsVersion { get; }
		/// <summary>
		/// This property is of type PlatformType, not the Platform enum declared above.
		/// </summary>
		PlatformType Platform { get; }
		string Product { get; }
		string SimCarrier { get; }
		IEnumerable<String> SupportedFeatures { get; }
	}
}
