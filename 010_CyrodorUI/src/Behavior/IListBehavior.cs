/*
 * Extends the behavior contract for a list element, with a paging switch and a settable callback
 * that takes two immutable lists of cell models.
 */
using System;
using System.Collections.Immutable;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Behavior
{
    public interface IListBehavior : IBehavior
    {
        #region Properties

        Action<IImmutableList<ICellModel>, IImmutableList<ICellModel>> UpdateListAction { get; set; }
        IListElement ListElement { get; }

        bool EnablePaging { get; set; }

        #endregion
    }
}
