/*
 * Enumerates the outcomes that the context's Task-returning commands produce.
 */
namespace Cyrodor.Chromecast.Context
{
	public enum ChromecastResult
	{
		/// <summary>
		/// Success comes first, so it has value zero and is what default(ChromecastResult) yields.
		/// </summary>
		Success,
		NotConnected,
		ApplicationNotFound,
		UnknownError,
		Timeout,
		Replaced,
		NotAllowed,
		NetworkError,
		MessageTooLarge,
		MessageSendBufferTooFull,
		Interrupted,
		InvalidRequest,
		Failed,
		ErrorStoppingServiceFailed,
		ErrorServiceDisconnected,
		ErrorServiceCreationFailed,
		DeviceConnectionSuspended,
		Cancelled,
		AuthenticationFailed,
		ApplicationNotRunning,
		InternalError
	}
}
