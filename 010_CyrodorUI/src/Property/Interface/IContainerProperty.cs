using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    /// <summary>
    /// Child list of a container.
    /// </summary>
    public interface IContainerProperty
    {
        int ChildCount { get; }

        /// <summary>
        /// Defines whether or not the container will clip its children
        /// to its bounds. By default, this flag is set to true.
        /// </summary>
        bool ClipsToBounds { get; set; }

        /// <summary>
        /// Adds the element to the children.
        /// </summary>
        void AddChild(IUIElement element);

        /// <summary>
        /// True when the element is a child of this container.
        /// </summary>
        bool Contains(IUIElement element);

        /// <summary>
        /// The index counts from 0 up to ChildCount - 1.
        /// </summary>
        IUIElement GetChild(int index);

        /// <summary>
        /// Gives the position of the child in the list.
        /// </summary>
        int GetChildIndex(IUIElement element);

        /// <summary>
        /// Removes every child, leaving ChildCount at 0.
        /// </summary>
        void RemoveAllChild();

        void RemoveChild(IUIElement element);

        /// <summary>
        /// Index is the same one GetChild uses.
        /// </summary>
        void RemoveChildAt(int index);
    }
}
