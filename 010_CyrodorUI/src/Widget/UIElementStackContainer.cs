/*
 * A linear stack container that forwards distribution, gravity, orientation and size relations to
 * a property implementor made at construction. In EqualSpacing mode on Android, it puts an empty
 * spacer element before each child after the first. Each spacer gets an EqualSpacing size relation
 * to the first spacer, so real children sit at even indexes and spacers at odd ones. Removal is
 * paired: WillRemoveChild picks the spacer next to the element, and RemovedChild removes that
 * spacer afterwards. Reset forgets the spacer and last-added state without removing any children.
 */
using Cyrodor.UI.Device;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using System;
using System.Collections.Immutable;

namespace Cyrodor.UI.Widget
{
    public class UIElementStackContainer : UIElementContainer, ILinearContainerProperty
    {
        public static IUIElementStyleProxy Style { get; } = new UIElementStyle();

        /// <summary>
        /// The first spacer added, which is the target of each later spacer's size relation. It is
        /// cleared when that spacer is removed or the container empties.
        /// </summary>
        private IUIElement firstSpacingView;
        /// <summary>
        /// The last child added, spacer or not. While it is non-null, the next AddChild in
        /// EqualSpacing mode first adds a spacer.
        /// </summary>
        private IUIElement lastElementAdded;
        private ILinearContainerPropertyImp linearImp;
        private bool processingRemove;
        /// <summary>
        /// Index of the spacer to remove after the current element. It is set in WillRemoveChild
        /// and consumed and cleared in RemovedChild.
        /// </summary>
        private int? spacingViewIndexToRemove;

        public UIElementStackContainer() :
            base(typeof(Style.Interface.Implementor.IUIElementStyleImplementor), Style)
        {
            this.linearImp = PropertyImplementorFactory.Instance.MakeProperty<ILinearContainerPropertyImp>(this);
        }

        public UIElementStackContainer(IUIElementStyleProxy style) :
            base(typeof(Style.Interface.Implementor.IUIElementStyleImplementor), style)
        {
            this.linearImp = PropertyImplementorFactory.Instance.MakeProperty<ILinearContainerPropertyImp>(this);
        }

        public Distribution Distribution
        {
            get => ((ILinearContainerProperty)this.linearImp).Distribution;
            set => ((ILinearContainerProperty)this.linearImp).Distribution = value;
        }

        public Gravity Gravity
        {
            get => ((ILinearContainerProperty)this.linearImp).Gravity;
            set => ((ILinearContainerProperty)this.linearImp).Gravity = value;
        }

        public Orientation Orientation
        {
            get => ((ILinearContainerProperty)this.linearImp).Orientation;
            set => ((ILinearContainerProperty)this.linearImp).Orientation = value;
        }

        public override void AddChild(IUIElement element)
        {
            // Example: adding A, B and C gives A, s1, B, s2, C, with s2 tied to s1 by an
            // EqualSpacing relation.
            if (this.lastElementAdded != null && this.Distribution == Distribution.EqualSpacing && DeviceUtils.Platform == Device.Platform.Android)
                this.AddSpacingView();

            base.AddChild(element);
            this.lastElementAdded = element;
        }

        public SizeConstraint AddSizeRelation(IUIElement element, IUIElement target, SpacingRelation spacingRelation)
        {
            var cons = new SizeConstraint(element, target, spacingRelation);
            ((ILinearContainerProperty)this.linearImp).AddSizeRelation(cons);
            return cons;
        }

        public void AddSizeRelation(SizeConstraint sizeConstraint)
        {
            ((ILinearContainerProperty)this.linearImp).AddSizeRelation(sizeConstraint);
        }

        public void Reset()
        {
            this.firstSpacingView = null;
            this.lastElementAdded = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.linearImp?.Dispose();
                this.linearImp = null;
            }

            base.Dispose(disposing);
        }

        protected override void RemovedChild(IUIElement element)
        {
            // Set while the paired spacer is being removed. If that nested removal calls back into
            // this hook, the call only drops a removed first spacer and then returns.
            if (this.processingRemove)
            {
                if (element == this.firstSpacingView)
                    this.firstSpacingView = null;
                return;
            }

            // The stored index was computed before the element was removed and already accounts
            // for the shift that removal causes.
            base.RemovedChild(element);
            if (this.spacingViewIndexToRemove != null)
            {
                try
                {
                    this.processingRemove = true;
                    this.RemoveChildAt(this.spacingViewIndexToRemove.Value);
                }
                finally
                {
                    this.spacingViewIndexToRemove = null;
                    this.processingRemove = false;
                }
            }

            // With no children left, the next AddChild starts fresh, with no leading spacer and a
            // new first spacer.
            if (this.ChildCount == 0)
            {
                this.lastElementAdded = null;
                this.firstSpacingView = null;
            }
        }

        protected override void SetElementLayoutImp(IUIElement element)
        {
            var param = LayoutImplementorFactory.Instance.MakeLinearLayoutProperty(element);
            // Each child gets linear layout parameters that use the container's orientation at the
            // time it is added.
            param.Orientation = this.Orientation;
            ((ISetLayout)element).LayoutImp = param;
        }

        protected override void WillRemoveChild(IUIElement element)
        {
            if (this.processingRemove)
                return;

            base.WillRemoveChild(element);
            this.spacingViewIndexToRemove = null;
            // The check uses lastElementAdded, so pairing applies only after something has been
            // added since the last Reset or emptying.
            if (this.lastElementAdded != null && this.Distribution== Distribution.EqualSpacing && DeviceUtils.Platform == Device.Platform.Android)
            {
                int index = this.GetChildIndex(element);
                // In this mode odd indexes hold spacers, so removing a spacer directly throws.
                if (index % 2 != 0)
                    throw new InvalidOperationException("In EqualSpacing Distribution mode, the RemoveChildIndex method should only be called with even numbers, to account with spacing elements.");

                this.spacingViewIndexToRemove = this.GetSpacingViewIndexToRemove(element);
            }
        }

        private void AddSpacingView()
        {
            var spacingView = new UIElement();
            base.AddChild(spacingView);
            // For the first spacer the target is still null; each later spacer is tied to the
            // first one.
            this.AddSizeRelation(spacingView, this.firstSpacingView, SpacingRelation.EqualSpacing);
            if (this.firstSpacingView == null)
                this.firstSpacingView = spacingView;

            this.lastElementAdded = spacingView;
        }

        private int? GetSpacingViewIndexToRemove(IUIElement elementToRemove)
        {
            // Example with A, s1, B, s2, C: removing B at index 2 picks s1 at 1. Removing A at
            // index 0 also picks s1 at 1, returned as 0 because A's removal shifts it down.
            // Removing an only child gives index 1, which is not below ChildCount 1, so the result
            // is null.
            var elementToRemoveIndex = this.GetChildIndex(elementToRemove);
            var spacingViewIndex = elementToRemoveIndex - 1;
            if (elementToRemoveIndex == 0)
                spacingViewIndex = 1;

            if (spacingViewIndex < 0 || spacingViewIndex >= this.ChildCount)
                return null;

            if (spacingViewIndex > elementToRemoveIndex)
                return spacingViewIndex - 1;

            return spacingViewIndex;
        }
    }
}
