/*
 * Shared fields for list items: an id, an enabled flag, an integer item type, a primary action,
 * and a read-only Reusable flag.
 */
using System;

namespace Cyrodor.UI.Widget
{
    public interface IListItemData : IDisposable
    {
        string Id { get; set; }
        bool IsEnabled { get; set; }
        int ItemType { get; set; }
        Action<object> PrimaryAction { get; set; }
        bool Reusable { get;}
    }
}
