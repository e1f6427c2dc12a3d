namespace Wellelor.Core.Command
{
    public interface ICommandManager
    {
        /// <summary>
        /// Starts the app anew from its launcher screen, dropping the screens that are open.
        /// </summary>
        void RestartApp();
    }
}
