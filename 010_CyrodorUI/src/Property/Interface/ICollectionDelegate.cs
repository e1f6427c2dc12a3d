using System;
using Cyrodor.UI.Widget;
using Point = Cyrodor.UI.Graphic.Point;

namespace Cyrodor.UI.Property.Interface
{
    /// <summary>
    /// For every given position, check if the view can be reused and update it if so.
    /// Otherwise return a new empty view.
    /// </summary>
    public interface ICollectionDelegate : IDisposable
    {
        /// <summary>
        /// Gets the number of elements in the collection
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets an integer representing the total amount of different item type
        /// </summary>
        int ItemViewTypeCount { get; }

        /// <summary>
        /// Gets an integer that is the identifier of the position in the collection
        /// </summary>
        int GetItemId(int position);

        /// <summary>
        /// Gets the different layout parameters associated with this item type
        /// </summary>
        CollectionItemLayoutParams GetItemLayoutParams(int itemViewType);

        /// <summary>
        /// Gets the item view type associated with given position
        /// </summary>
        int GetItemViewType(int position);

        /// <summary>
        /// Create a new empty cell view with a given view type 
        /// </summary>
        /// <param name="itemViewType"></param>
        /// <returns></returns>
        IUIElement GetView(int itemViewType);

        /// <summary>
        /// Update content in a given cell view with a given type at given position.
        /// It enables using multiple view layout following the configuration made in GetItemViewType
        /// </summary>
        /// <param name="view"></param>
        /// <param name="itemViewType"></param>
        /// <param name="position"></param>
        void UpdateView(IUIElement view, int itemViewType, int position);
    }
}
