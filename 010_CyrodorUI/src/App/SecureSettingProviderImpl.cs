using Android.Provider;
using Cyrodor.UI.App;
using Application = Android.App.Application;

namespace Cyrodor.UI.App
{
	internal class SecureSettingProviderImpl : ISecureSettingProvider
	{
		// return the value of provided key from secure settings.
		public string GetString(string key)
		{
			// Uses the application context, so no activity is needed. Returns null when the key is
			// not set.
			var getString = Settings.Secure.GetString(Application.Context.ContentResolver, key);
			return getString;
		}
	}
}
