using System;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Wellelor.Core.Page.Component
{
    /// <summary>
    /// The player's layer ("player_layer"): the smart tuner, the player and the view that takes its gestures.
    /// </summary>
    public class PlayerLayerForegroundWindow : UIForegroundWindow
    {
        public IUIElement SmartTunerView { get; set; }
        public IUIElement PlayerRoot { get; set; }
        public IUIElement GestureRoot { get; set; }
        /// <summary>Whether a point of the layer, in dp, falls on the player.</summary>
        public Func<Point, bool> IsInsidePlayer { get; set; }
    }
}
