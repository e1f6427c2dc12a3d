/*
 * Lets callers register and unregister handlers for Android activity results, and each handler
 * receives the request code, the result code and the intent data.
 */
using Android.Content;

namespace Cyrodor.UI.App
{
	public delegate bool OnViewActivityResult(int requestCode, int resultCode, Intent data);

	public interface IRegisterActivityResult
	{
		#region Methods
		void RegisterOnActivityResultAction(OnViewActivityResult aAction);
		void UnregisterOnActivityResultAction(OnViewActivityResult aAction);
		#endregion
	}
}
