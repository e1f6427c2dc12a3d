/*
 * Links a collection element to a platform implementation that measures scrolling. The constructor
 * hands the behavior and the element to the implementation. The implementation then calls
 * OnScrolled with the ratio, which is stored and raised through Scrolled. Dispose tells the
 * implementation to Destroy.
 */
using System;
using Cyrodor.UI.Widget;

namespace Wellelor.Core.Page.Behaviour
{
    /// <summary>
    /// Follows how far a collection is scrolled (0 at the start, 1 one page on) so a header can move
    /// with it.
    /// </summary>
    public class CollectionHeaderSynchronizedScrollingBehavior : IDisposable
    {
        private readonly ICollectionHeaderSynchronizedScrollingBehaviorImpl impl;

        public CollectionHeaderSynchronizedScrollingBehavior(ICollectionHeaderSynchronizedScrollingBehaviorImpl impl, ICollectionElement collectionElement)
        {
            this.impl = impl;
            // Attaching happens in the constructor, so the implementation can report from the
            // start. Handlers added later miss earlier events but can read ScrolledRatio.
            impl.Attach(this, collectionElement);
        }

        public event Action<double> Scrolled;

        public double ScrolledRatio { get; private set; }

        /// <summary>
        /// The ratio is stored before the event is raised, so a handler that reads ScrolledRatio
        /// sees the new value.
        /// </summary>
        public void OnScrolled(double scrolledRatio)
        {
            ScrolledRatio = scrolledRatio;
            Scrolled?.Invoke(scrolledRatio);
        }

        public void Dispose()
        {
            impl.Destroy();
        }
    }

    public interface ICollectionHeaderSynchronizedScrollingBehaviorImpl
    {
        void Attach(CollectionHeaderSynchronizedScrollingBehavior behavior, ICollectionElement collectionElement);

        int CoerceScrollPosition(double position);

        void Destroy();

        void OnScrolled();
    }
}
