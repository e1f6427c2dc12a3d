using Communication.Wellelor;
using Cyrodor.UI.Dialog;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Logging;
using Cyrodor.UI.Widget;
using Wellelor.Core.Page;

namespace Wellelor.Core.Setup
{
    public static class AppCreator
    {
        /// <summary>
        /// Starts what the app runs from the start once every registration is made: the errors
        /// the request layer reports are logged, and the main window gets its layers once for the
        /// app: the pages' main layout, the player's layer over it and the dialogs' layer on top.
        /// </summary>
        public static void Init(IContainer container)
        {
            container.GetService<IErrorNotifier>().OnError += error =>
                Logs.Warning(() => "Request error " + error.ErrorType + ": " + error.Message, "wellelor_ui");

            var layerService = container.GetService<ILayerService>();
            layerService.SetMainLayout(new WellelorMainLayerLayout(), new UIForegroundWindow());
            layerService.AddLayer("player_layer", new PlayerLayerForegroundWindow());
            layerService.AddLayer(CustomDialog.LAYER_KEY, new UIForegroundWindow());
        }
    }
}
