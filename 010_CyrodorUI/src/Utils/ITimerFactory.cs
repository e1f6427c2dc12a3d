/*
 * Declares a single factory method that returns an ITimer.
 */
namespace Cyrodor.UI.Utils
{
    public interface ITimerFactory
    {
        ITimer CreateTimer();
    }
}
