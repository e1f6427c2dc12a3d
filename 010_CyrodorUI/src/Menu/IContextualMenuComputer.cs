using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Menu
{
    /// <summary>
    /// Works out where a contextual menu and its pointer go from the anchor and containers set on
    /// it.
    /// </summary>
    public interface IContextualMenuComputer
    {
        /// <summary>
        /// Gets the menu position.
        /// </summary>
        /// <value>The menu position.</value>
        Point ContextMenuPosition { get; }

        /// <summary>
        /// Gets the orientation.
        /// </summary>
        /// <value>The orientation.</value>
        IndicatorOrientation IndicatorOrientation { get; }

        /// <summary>
        /// Gets the indicator position.
        /// </summary>
        /// <value>The indicator position.</value>
        Point IndicatorPosition { get; }

        /// <summary>
        /// Gets or sets the anchor.
        /// </summary>
        /// <value>The anchor.</value>
        IAnchor Anchor { get; set; }

        /// <summary>
        /// Gets or sets the base container.
        /// </summary>
        /// <value>The base container.</value>
        IUIElementContainer BaseContainer { get; set; }

        /// <summary>
        /// Gets or sets the context menu.
        /// </summary>
        /// <value>The context menu.</value>
        IUIElementContainer ContextMenu { get; set; }

        /// <summary>
        /// Gets or sets the indicator.
        /// </summary>
        /// <value>The indicator.</value>
        IShapeElement Indicator { get; set; }

        /// <summary>
        /// Defines the decalage between the anchor and the menu.
        /// The indicator will also have this offset from the anchor.
        /// </summary>
        /// <value>The offset.</value>
        float Offset { get; set; }

        /// <summary>
        /// Draws the indicator shape with the given colours and border width in pixels.
        /// </summary>
        void DrawIndicator(Color backgroundColor, Color borderColor, int borderWidth);
        /// <summary>
        /// Recomputes the three read-only positions; call it after changing the anchor, containers
        /// or Offset.
        /// </summary>
        void UpdatePositionsValue();
    }
}
