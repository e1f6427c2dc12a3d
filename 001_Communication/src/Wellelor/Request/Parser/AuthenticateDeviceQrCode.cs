/*
 * Accepts the QR-code authentication response without reading any of its fields and returns a
 * shared empty DataModel.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class AuthenticateDeviceQrCode : ProtoParser<AuthenticateDeviceQrCodeResponse>
	{
		protected override DataModel Parse(AuthenticateDeviceQrCodeResponse response)
		{
			return EMPTY_MODEL;
		}

		#region Private Methods

		/// <summary>
		/// Every call returns this same instance, so callers should not mutate it.
		/// </summary>
		private static readonly DataModel EMPTY_MODEL = new DataModel();
		
		#endregion
	}
}
