using Communication.Wellelor.Model;
using Newtonsoft.Json;

namespace Communication.Wellelor
{
	/// <summary>
	/// The ways a session is authenticated; the order of the values may map to server values.
	/// </summary>
	public enum LogOnMode
	{
		AdobePass,
		AccountId,// MMA accountId or Wellelor 1.0 used for MMA Sessions
		DeviceId,
		Guest,
		InternalStore,
		SSO,
		Watermark,
		PairingCode,
		Preauthorized,
		OAuth,
		AutoDetected,
		NoAuthRequired

	}
}
