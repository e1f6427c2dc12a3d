/*
 * Creates a header and a view container once per instance. AddToMainLayer adds both to the main
 * layer, then ties the container's top to the header's bottom and its bottom to the parent's
 * bottom. The layer is cast to ConstraintContainer, so any other IUIForegroundWindow throws
 * InvalidCastException.
 */
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// The main layer's default layout: the header across the top and the view container filling
    /// the space below it.
    /// </summary>
    public class DefaultMainLayerLayout : IMainLayerLayout
    {
        /// <summary>
        /// Read when each instance's Header is built, so changing it affects only layouts created
        /// afterwards.
        /// </summary>
        public static int HeaderHeight { get; set; } = 56;

        public HeaderElement Header { get; } = new HeaderElement { WidthMode = SizeMode.MatchParent, Height = HeaderHeight, VerticalLayoutGravity = LayoutGravity.Start };

        public IUIElementContainer ViewContainer { get; } = new ConstraintContainer { WidthMode = SizeMode.MatchParent, HeightMode = SizeMode.None };

        public void AddToMainLayer(IUIForegroundWindow mainLayer)
        {
            mainLayer.AddChild(ViewContainer);
            mainLayer.AddChild(Header);
            var constraintSet = new SCConstraintSet();
            // Cloning the layer's current constraints first means ApplyTo keeps them alongside the
            // two new connections.
            constraintSet.Clone((ConstraintContainer)mainLayer);
            constraintSet.Connect(ViewContainer, ConstraintSide.Top, Header, ConstraintSide.Bottom);
            constraintSet.Connect(ViewContainer, ConstraintSide.Bottom, SCConstraintSet.PARENT, ConstraintSide.Bottom);
            constraintSet.ApplyTo((ConstraintContainer)mainLayer);
        }
    }
}
