using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Wellelor.Core.Page
{
    /// <summary>
    /// The main layer's layout with a background container behind the header and the views.
    /// </summary>
    public class WellelorMainLayerLayout : DefaultMainLayerLayout, IMainLayerLayout
    {
        public IUIElementContainer BackgroundContainer { get; } = new ConstraintContainer { WidthMode = SizeMode.MatchParent, HeightMode = SizeMode.MatchParent };

        public new void AddToMainLayer(IUIForegroundWindow mainLayer)
        {
            mainLayer.AddChild(BackgroundContainer);
            base.AddToMainLayer(mainLayer);
        }
    }
}
