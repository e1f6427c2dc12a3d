/*
 * Overrides MakeContainerImp to return an IConstraintContainerPropertyImp. Both AddChild overloads
 * cast ContainerImp to that interface, so they assume ContainerImp came from this override. Each
 * overload first sets the child's parent through ISetLayout and then hands the child to the
 * implementor, so a guideline or barrier that doesn't implement ISetLayout throws
 * InvalidCastException before anything is added.
 */
using System;
using System.Collections.Generic;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// A container laid out by constraints (a ConstraintLayout); also holds guidelines and
    /// barriers.
    /// </summary>
    public class ConstraintContainer : UIElementContainer, IConstraintContainerProperty
    {
        public ConstraintContainer() : this(typeof(IUIElementStyleImplementor), Style)
        {
        }

        public ConstraintContainer(Type styleImplementorType, IUIElementStyleProxy style) : this(styleImplementorType, style, null)
        {
        }

        /// <summary>
        /// additionalInfo, which may be null, goes to the base container unchanged.
        /// </summary>
        public ConstraintContainer(Type styleImplementorType, IUIElementStyleProxy style, Dictionary<string, object> additionalInfo)
            : base(styleImplementorType, style, additionalInfo)
        {
        }

        /// <summary>
        /// Hides the inherited Style; the parameterless constructor passes this shared
        /// UIElementStyle instance.
        /// </summary>
        public new static IUIElementStyleProxy Style { get; } = new UIElementStyle();

        public void AddChild(IGuidelineElement guideline)
        {
            ((ISetLayout)guideline).SetParent(this);
            ((IConstraintContainerPropertyImp)ContainerImp).AddChild(guideline);
        }

        public void AddChild(IBarrierElement barrier)
        {
            ((ISetLayout)barrier).SetParent(this);
            ((IConstraintContainerPropertyImp)ContainerImp).AddChild(barrier);
        }

        protected override IContainerPropertyImp MakeContainerImp()
        {
            return PropertyImplementorFactory.Instance.MakeProperty<IConstraintContainerPropertyImp>(this);
        }
    }
}
