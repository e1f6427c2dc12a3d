/*
 * Tracks a container's child elements in insertion order and lets a subclass attach each one to
 * the native container. Adding appends to the list and then calls AddToNativeContainer. Removing
 * updates the list and then detaches the native view through the child's ISetLayout layout
 * implementor. Counts and indexes come from this list, not from the native view hierarchy.
 */
using System.Collections.Generic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// Keeps the children of a container in order; the subclass puts their views into the native
    /// container. A child leaves through its layout implementor.
    /// </summary>
    public abstract class ContainerPropertyBaseImp : IContainerPropertyImp
    {
        private readonly List<IUIElement> children = new List<IUIElement>();

        protected ContainerPropertyBaseImp()
        {
        }

        public INativeProperty Element { get; set; }

        public int ChildCount => children.Count;

        public abstract bool ClipsToBounds { get; set; }

        public void AddChild(IUIElement element)
        {
            // There is no duplicate check, so adding the same element twice stores it twice.
            children.Add(element);
            AddToNativeContainer(element);
        }

        public bool Contains(IUIElement element) => children.Contains(element);

        public IUIElement GetChild(int index) => children[index];

        public int GetChildIndex(IUIElement element) => children.IndexOf(element);

        public void RemoveAllChild()
        {
            // Going backwards keeps the remaining indexes valid while items are removed.
            for (var i = children.Count - 1; i >= 0; i--)
            {
                RemoveChildAt(i);
            }
        }

        public void RemoveChild(IUIElement element)
        {
            // Only an element found in the list is detached, and an unknown element is ignored.
            // Remove takes out only the first occurrence.
            if (children.Remove(element))
            {
                ((ISetLayout)element).LayoutImp?.RemoveFromParent();
            }
        }

        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException from the list.
        /// </summary>
        public void RemoveChildAt(int index) => RemoveChild(children[index]);

        public void Dispose()
        {
            // Clears the list without detaching the native views of the children.
            children.Clear();
            Element = null;
        }

        protected abstract void AddToNativeContainer(INativeProperty element);
    }
}
