using System;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Animates a value from PropertyGetter's value at start to ToValue through PropertySetter,
    /// with the property animator registered for the value type.
    /// </summary>
    public class PropertyAnimation<TPropertyType> : AnimationBase, IPropertyAnimation<TPropertyType>
    {
        public PropertyAnimation(IUIElement uiElement) : base(uiElement)
        {
        }

        public Func<TPropertyType> PropertyGetter { get; set; }

        public Action<TPropertyType> PropertySetter { get; set; }

        public TPropertyType ToValue { get; set; }

        protected override IAnimator CreateAnimator()
        {
            IPropertyAnimator<TPropertyType> animator = ServiceLocator.GetService<IPropertyAnimator<TPropertyType>>();
            animator.PropertyAnimation = this;
            return animator;
        }
    }
}
