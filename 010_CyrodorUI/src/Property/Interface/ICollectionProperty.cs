using System;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    /// <summary>
    /// Interface for a collection of reusable element.
    /// CollectionType needs to be set before the others variable
    /// </summary>
    public interface ICollectionProperty
    {
        /// <summary>
        /// Gets a Point that indicates the current scroll position of the collection. Change of this value does not
        /// have an immediate effect on the offset. The scroll moves asynchronously.
        /// </summary>
        Point CurrentScrollPosition { get; }

        /// <summary>
        /// Gets or sets the <see cref="ICollectionDelegate"/> that provides new, reusable cell views.
        /// </summary>
        /// <seealso cref="ICollectionDelegate"/>
        ICollectionDelegate CollectionDelegate { get; set; }

        /// <summary>
        /// Represent in which direction the collection will be displayed (grid is treated as a vertical list)
        /// </summary>
        CollectionType CollectionType { get; set; } 

        /// <summary>
        /// Gets or sets a value indicating whether cells with identical ids also wear the same view.
        /// If set, allows collection view to reuse those cells instead of removing them and requering from <see cref="CollectionDelegate"/>,
        /// which improves performance. 
        /// </summary>
        bool HasStableIds { get; set; }
            
        /// <summary>
        /// Gets or sets an Int to be displayed at start
        /// </summary>
        int InitialPosition { get; set; }

        /// <summary>
        /// Gets or sets the value of the hint to the layout manager as to how many items to prefetch because they will be needed shortly
        /// </summary>
        int InitialPrefetchItemCount { get; set; }

        /// <summary>
        /// Gets or sets the minimum horizontal spacing between cells in pixels
        /// </summary>
        int MinimumInteritemSpacing { get; set; }

        /// <summary>
        /// Gets or sets the minimum vertical spacing between cells in pixels
        /// </summary>
        int MinimumLineSpacing { get; set; }
            
        /// <summary>
        /// Gets or sets the handler that shall be called when a scroll action got performed
        /// </summary>
        Action OnScrolled { get; set; }

        /// <summary>
        /// Gets or sets the hanlder that shall be called when the scrolling has stopped
        /// and the collection has snapped in place after reaching <see cref="SnappingMode.SnapToPosition"/>
        /// or <see cref="SnappingMode.SinglePage"/>
        /// </summary>
        Action<int> OnSnap { get; set; }

        /// <summary>
        ///  Gets or sets a value from a list of available options (lowDeceleration, normalDeceleration, 
        /// fastDeceleration) that affects the velocity at which the user's finger must move after lifting up
        /// </summary>
        ScrollDecelerationRate ScrollDecelerationRate { get; set; }

        /// <summary>
        /// Gets or sets a value that determines whether scrolling is enabled
        /// </summary>
        bool ScrollEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value from a list of available options (none, snapToPosition, singlePage) that
        /// affects whether and how the inner content snaps to a resting position while scrolling
        /// </summary>
        SnappingMode SnappingMode { get; set; }

        /// <summary>
        /// Reload the list content
        /// </summary>
        void Reload();

        /// <summary>
        /// Reload the element on position
        /// </summary>
        void ReloadItem(int position);

        /// <summary>
        /// Reload the content starting from position, and itemCount element
        /// </summary>
        void ReloadItemRange(int positionStart, int itemCount);

        /// <summary>
        /// Scrolls to a specified position and can be animated
        /// </summary>
        void ScrollToPosition(int position, bool smoothScroll);

        /// <summary>
        /// Specifies the size of the cache for unused cell views that the <see cref="ICollectionDelegate"/> may try to recycle
        /// </summary>
        void SetItemViewCacheSize(int size);

        /// <summary>
        /// Sets the associated shared view pool.
        /// </summary>
        /// <param name="sharedViewPool">Shared view pool.</param>
        void ShareViewPool(ICollectionElementViewPool sharedViewPool);
    }
}
