/*
 * Reports whether the feature is compatible and tries, asynchronously, to get an authorization
 * code string.
 */
using System.Threading.Tasks;

namespace Cyrodor.UI.Controller
{
	public interface IAppleSignInController
	{
		bool IsCompatible { get; }

		Task<string> TryGetAuthorizationCode();
	}
}
