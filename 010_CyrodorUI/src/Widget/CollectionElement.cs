/*
 * Forwards every property and method to one ICollectionPropertyImp that PropertyImplementorFactory
 * builds for this element in the constructor. The element holds no collection state of its own, so
 * values read back are whatever the implementor reports. The plain element style implementor type
 * is used, and Dispose releases the implementor before the base element.
 */
using System;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// A recycled collection of item elements (RecyclerView).
    /// </summary>
    public class CollectionElement : UIElement, ICollectionElement
    {
        private ICollectionPropertyImp collectionImp;

        public CollectionElement() : this(UIElement.Style)
        {
        }

        public CollectionElement(IUIElementStyleProxy style) : base(typeof(IUIElementStyleImplementor), style)
        {
            collectionImp = PropertyImplementorFactory.Instance.MakeProperty<ICollectionPropertyImp>(this);
        }

        /// <summary>
        /// Read and written through the implementor; this element never keeps its own copy of the
        /// delegate.
        /// </summary>
        public ICollectionDelegate CollectionDelegate
        {
            get => collectionImp.CollectionDelegate;
            set => collectionImp.CollectionDelegate = value;
        }

        public CollectionType CollectionType
        {
            get => collectionImp.CollectionType;
            set => collectionImp.CollectionType = value;
        }

        public bool HasStableIds
        {
            get => collectionImp.HasStableIds;
            set => collectionImp.HasStableIds = value;
        }

        /// <summary>
        /// Passed through unchanged, with no range check here, so any limit on the position is
        /// applied by the implementor.
        /// </summary>
        public int InitialPosition
        {
            get => collectionImp.InitialPosition;
            set => collectionImp.InitialPosition = value;
        }

        public int InitialPrefetchItemCount
        {
            get => collectionImp.InitialPrefetchItemCount;
            set => collectionImp.InitialPrefetchItemCount = value;
        }

        public int MinimumInteritemSpacing
        {
            get => collectionImp.MinimumInteritemSpacing;
            set => collectionImp.MinimumInteritemSpacing = value;
        }

        public int MinimumLineSpacing
        {
            get => collectionImp.MinimumLineSpacing;
            set => collectionImp.MinimumLineSpacing = value;
        }

        /// <summary>
        /// As a property rather than an event, assigning it replaces any callback set earlier
        /// through this element instead of adding to it.
        /// </summary>
        public Action OnScrolled
        {
            get => collectionImp.OnScrolled;
            set => collectionImp.OnScrolled = value;
        }

        /// <summary>
        /// Also a single callback slot, replaced on each assignment; the int it receives comes from
        /// the implementor.
        /// </summary>
        public Action<int> OnSnap
        {
            get => collectionImp.OnSnap;
            set => collectionImp.OnSnap = value;
        }

        public ScrollDecelerationRate ScrollDecelerationRate
        {
            get => collectionImp.ScrollDecelerationRate;
            set => collectionImp.ScrollDecelerationRate = value;
        }

        public bool ScrollEnabled
        {
            get => collectionImp.ScrollEnabled;
            set => collectionImp.ScrollEnabled = value;
        }

        public SnappingMode SnappingMode
        {
            get => collectionImp.SnappingMode;
            set => collectionImp.SnappingMode = value;
        }

        /// <summary>
        /// No setter; each read asks the implementor again.
        /// </summary>
        public Point CurrentScrollPosition => collectionImp.CurrentScrollPosition;

        public void Reload() => collectionImp.Reload();

        public void ReloadItem(int position) => collectionImp.ReloadItem(position);

        /// <summary>
        /// Both arguments go straight through without validation, so a negative or overlong range
        /// is left for the implementor to handle.
        /// </summary>
        public void ReloadItemRange(int positionStart, int itemCount) => collectionImp.ReloadItemRange(positionStart, itemCount);

        public void ScrollToPosition(int position, bool smoothScroll) => collectionImp.ScrollToPosition(position, smoothScroll);

        public void SetItemViewCacheSize(int size) => collectionImp.SetItemViewCacheSize(size);

        /// <summary>
        /// The pool object is handed over as given, and the element keeps no reference to it.
        /// </summary>
        public void ShareViewPool(ICollectionElementViewPool sharedViewPool) => collectionImp.ShareViewPool(sharedViewPool);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After this, every member throws NullReferenceException, because each one
                // dereferences collectionImp.
                collectionImp?.Dispose();
                collectionImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
