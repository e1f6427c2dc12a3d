/*
 * Stores children in a container property implementor that a factory makes once, and forwards
 * counting, lookup, clipping and membership to it. AddChild and RemoveChild wrap that store with
 * setup and teardown for each child. Subclasses change this behaviour through SetElementLayoutImp,
 * MakeContainerImp and the two removal hooks. Dispose releases the implementor and nulls it, after
 * which the members that delegate to it can no longer be used.
 */
using System;
using System.Collections.Generic;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// An element holding child elements. Adding a child gives it a layout implementor for this
    /// container, puts its view into the native container, then lays it out.
    /// </summary>
    public class UIElementContainer : UIElement, IUIElementContainer
    {
        private IContainerPropertyImp containerImp;

        public UIElementContainer() : this(typeof(IUIElementStyleImplementor), Style)
        {
        }

        public UIElementContainer(Type styleImplementorType, IUIElementStyleProxy style) : this(styleImplementorType, style, null)
        {
        }

        public UIElementContainer(Type styleImplementorType, IUIElementStyleProxy style, Dictionary<string, object> additionalInfo)
            : base(styleImplementorType, style, additionalInfo)
        {
            // MakeContainerImp is virtual and is called here, so an override runs before a
            // subclass's own constructor body.
            containerImp = MakeContainerImp();
        }

        protected IContainerPropertyImp ContainerImp => containerImp;

        public int ChildCount => containerImp.ChildCount;

        public bool ClipsToBounds
        {
            get => containerImp.ClipsToBounds;
            set => containerImp.ClipsToBounds = value;
        }

        /// <summary>
        /// Order matters here. The child gets its layout implementor and its parent before it joins
        /// the native container, and ApplyLayoutParams runs last, once all of these are in place.
        /// </summary>
        public virtual void AddChild(IUIElement element)
        {
            SetElementLayoutImp(element);
            ((ISetLayout)element).SetParent(this);
            containerImp.AddChild(element);
            element.ApplyLayoutParams(element);
        }

        public bool Contains(IUIElement element) => containerImp.Contains(element);

        public IUIElement GetChild(int index) => containerImp.GetChild(index);

        public int GetChildIndex(IUIElement element) => containerImp.GetChildIndex(element);

        public void RemoveAllChild()
        {
            // Counting down keeps each index valid as the count shrinks: with 3 children it
            // removes index 2, then 1, then 0.
            for (var i = ChildCount - 1; i >= 0; i--)
            {
                RemoveChildAt(i);
            }
        }

        public void RemoveChild(IUIElement element)
        {
            // An element that isn't a child is ignored, so neither hook runs for it.
            if (!Contains(element))
                return;
            // WillRemoveChild sees the child while it is still in the container and still has this
            // parent. RemovedChild sees it after it has been removed and its parent cleared.
            WillRemoveChild(element);
            containerImp.RemoveChild(element);
            ((ISetLayout)element).SetParent(null);
            RemovedChild(element);
        }

        public void RemoveChildAt(int index) => RemoveChild(GetChild(index));

        public override void AddedToNativeView()
        {
            base.AddedToNativeView();
            // Each child's own AddedToNativeView runs after the container's, so nested containers
            // pass the call down the whole tree.
            for (var i = 0; i < ChildCount; i++)
            {
                GetChild(i).AddedToNativeView();
            }
        }

        protected virtual IContainerPropertyImp MakeContainerImp()
        {
            return PropertyImplementorFactory.Instance.MakeProperty<IContainerPropertyImp>(this);
        }

        protected virtual void SetElementLayoutImp(IUIElement element)
        {
            ((ISetLayout)element).LayoutImp = LayoutImplementorFactory.Instance.MakeConstraintLayoutProperty(element);
        }

        protected virtual void WillRemoveChild(IUIElement element)
        {
        }

        protected virtual void RemovedChild(IUIElement element)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                containerImp?.Dispose();
                containerImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
