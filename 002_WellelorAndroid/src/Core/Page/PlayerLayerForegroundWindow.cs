using System;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Wellelor.Core.Page
{
    /// <summary>
    /// The layer the player floats in over the pages. Touches reach the smart tuner first, then the
    /// player's gesture area when they start inside the player; the rest pass to the pages below.
    /// </summary>
    public class PlayerLayerForegroundWindow : UIForegroundWindow
    {
        public UIElement SmartTunerView { get; set; }

        public UIElement PlayerRoot { get; set; }

        public UIElement GestureRoot { get; set; }

        public Func<Point, bool> IsInsidePlayer { get; set; }
    }
}
