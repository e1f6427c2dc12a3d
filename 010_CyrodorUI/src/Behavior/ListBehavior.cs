/*
 * Connects a list element and its adapter to a view model's item list and, when paging is on, to
 * its next-page state and loader. The constructor hands the adapter to the list element. Bindings
 * then push new lists into the element and paging values into the adapter, while pause and resume
 * save and restore the scroll position.
 */
using System;
using System.Collections.Immutable;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.ViewModel;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Behavior
{
    public class ListBehavior : IListBehavior
    {
        private IListAdapter adapter;
        private int currentVisiblePosition;

        /// <summary>
        /// The adapter is attached to the element here, so the element must not be null.
        /// </summary>
        public ListBehavior(IListElement aListElement, IListAdapter anAdapter)
        {
            ListElement = aListElement;
            adapter = anAdapter;
            ListElement.SetAdapter(adapter);
        }

        /// <summary>
        /// Reads and writes the adapter's flag directly. DoBinding checks it only once, so it must
        /// be set before binding runs for the paging bindings to exist.
        /// </summary>
        public bool EnablePaging
        {
            get { return adapter.PagingEnabled; }
            set { adapter.PagingEnabled = value; }
        }

        public IListElement ListElement { get; private set; }

        public Action<IImmutableList<ICellModel>, IImmutableList<ICellModel>> UpdateListAction { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void DoBinding(Binding bindingView)
        {
            bindingView.Bind<IListable<ICellModel>, IImmutableList<ICellModel>>(m => m.ItemList, UpdateList);
            if (EnablePaging)
            {
                bindingView.Bind<IPaginatedModel<ICellModel>, bool?>(m => m.HasNextPage, UpdateHasNextPage);
                bindingView.Bind<IPaginatedModel<ICellModel>, Action>(m => m.GetNextPage, SetGetNextPage);
            }
        }

        public void OnCreate()
        {
        }

        public void Pause()
        {
            // Saves the first visible row. A null element saves 0, which Resume treats as nothing
            // to restore.
            currentVisiblePosition = ListElement?.FirstVisiblePosition ?? 0;
        }

        public void PauseTransitionComplete()
        {
        }

        public void Resume()
        {
            if (currentVisiblePosition > 0 && ListElement != null)
            {
                ListElement.FirstVisiblePosition = currentVisiblePosition;
            }
        }

        public void ResumeTransitionComplete()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                UpdateListAction = null;
                adapter = null;
                ListElement = null;
            }
        }

        protected virtual void UpdateList(IImmutableList<ICellModel> old, IImmutableList<ICellModel> value)
        {
            ListElement?.UpdateData(value);
            UpdateListAction?.Invoke(old, value);
            // A new list resets the saved position, so a later Resume does not scroll to a row
            // from the old data.
            currentVisiblePosition = 0;
        }

        private void SetGetNextPage(Action old, Action value)
        {
            adapter.GetNextPage = value;
        }

        private void UpdateHasNextPage(bool? old, bool? hasNextPage)
        {
            // A null value leaves the adapter's paging state unchanged and skips the redraw.
            if (hasNextPage != null)
            {
                adapter.HasNextPage = (bool)hasNextPage;
                ListElement?.Invalidate();
            }
        }
    }
}
