using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Animates a float property.
    /// </summary>
    public class FloatPropertyAnimation : PropertyAnimation<float>
    {
        public FloatPropertyAnimation(IUIElement uiElement) : base(uiElement)
        {
        }
    }
}
