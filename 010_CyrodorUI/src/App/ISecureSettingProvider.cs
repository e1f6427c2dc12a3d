/*
 * Declares a lookup of a string setting by its string key.
 */
namespace Cyrodor.UI.App
{
	public interface ISecureSettingProvider
	{
		string GetString(string key);
	}
}
