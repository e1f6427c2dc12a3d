/*
 * Reports the local network as always available by returning an already completed true result.
 */
using Android.Content;
using Android.Runtime;
using Wellelor.Core.Cast;
using System.Threading.Tasks;

namespace Wellelor.Android.utilities
{
	public class LocalNetworkAvailability : ILocalNetworkAvailability
	{
		public Task<bool> Check ()
		{
			return Task.FromResult (true);
		}
	}
}
