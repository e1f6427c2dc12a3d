/*
 * Data for one list cell: a name and value pair plus a secondary action, layered on the shared
 * list-item fields.
 */
using System;
using System.ComponentModel;

namespace Cyrodor.UI.Widget
{
    public interface ICellModel : IListItemData, INotifyPropertyChanged
    {
        string PropertyName { get; }
        string PropertyValue { get; }
        Action<object> SecondaryAction { get; }
    }
}
