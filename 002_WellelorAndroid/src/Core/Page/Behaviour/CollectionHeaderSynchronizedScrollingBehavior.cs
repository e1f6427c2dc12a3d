using System;
using Cyrodor.UI.Widget;

namespace Wellelor.Core.Page.Behaviour
{
    /// <summary>
    /// Keeps a header in step with a collection's scroll; the ratio is the scrolled part of the viewport.
    /// </summary>
    public class CollectionHeaderSynchronizedScrollingBehavior
    {
        private readonly ICollectionHeaderSynchronizedScrollingBehaviorImpl impl;

        public CollectionHeaderSynchronizedScrollingBehavior(ICollectionHeaderSynchronizedScrollingBehaviorImpl impl, ICollectionElement collectionElement)
        {
            this.impl = impl;
            impl.Attach(this, collectionElement);
        }

        public event Action<double> Scrolled;

        public double ScrolledRatio { get; private set; }

        public void OnScrolled(double scrolledRatio)
        {
            ScrolledRatio = scrolledRatio;
            Scrolled?.Invoke(scrolledRatio);
        }

        public void Destroy() => impl.Destroy();
    }
}
