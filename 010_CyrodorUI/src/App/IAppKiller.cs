/*
 * Declares a single parameterless KillApp operation with no return value.
 */
namespace Cyrodor.UI.App
{
	public interface IAppKiller
	{
		void KillApp();
	}
}
