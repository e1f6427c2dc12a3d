/*
 * Exposes an immutable item list on an object that raises property-change notifications.
 */
using System.Collections.Immutable;
using System.ComponentModel;

namespace Cyrodor.UI.ViewModel
{
    public interface IListable<TType> : INotifyPropertyChanged
    {
        IImmutableList<TType> ItemList { get; }
    }
}
