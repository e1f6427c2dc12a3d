using Communication.Wellelor;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Logging;

namespace Wellelor.Core.Setup
{
    public static class AppCreator
    {
        /// <summary>
        /// Starts what the app runs from the start once every registration is made: the errors
        /// the request layer reports are logged.
        /// </summary>
        public static void Init(IContainer container)
        {
            container.GetService<IErrorNotifier>().OnError += error =>
                Logs.Warning(() => "Request error " + error.ErrorType + ": " + error.Message, "wellelor_ui");
        }
    }
}
