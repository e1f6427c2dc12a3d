using Cyrodor.UI.Widget;

namespace Wellelor.Core.Page.Behaviour
{
    /// <summary>
    /// The platform side of CollectionHeaderSynchronizedScrollingBehavior: reports the collection's scroll.
    /// </summary>
    public interface ICollectionHeaderSynchronizedScrollingBehaviorImpl
    {
        void Attach(CollectionHeaderSynchronizedScrollingBehavior behavior, ICollectionElement collectionElement);
        int CoerceScrollPosition(double position);
        void Destroy();
        void OnScrolled();
    }
}
