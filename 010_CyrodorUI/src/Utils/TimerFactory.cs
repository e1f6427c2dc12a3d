namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Makes countdown timers.
    /// </summary>
    public class TimerFactory : ITimerFactory
    {
        public ITimer CreateTimer() => new Timer();
    }
}
