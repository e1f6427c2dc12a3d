/*
 * Base data for one list row. It holds a row type, an enabled flag, a reuse flag and a primary
 * action. Enabled changes raise PropertyChanged, and the event is always raised later through the
 * UI thread queue, never inline.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Threading;

namespace Cyrodor.UI.Widget
{
    public class ListItemData : INotifyPropertyChanged, IListItemData
    {
        protected bool isEnabled = true;

        /// <summary>
        /// Starts with a no-op handler, so the delegate is never null and raising it needs no null
        /// check.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged = (a, b) => { };

        /// <summary>
        /// Resolved once when the object is created.
        /// </summary>
        private IUIThreadQueue uiThreadQueue = ServiceLocator.GetService<IUIThreadQueue>();

        public virtual bool Reusable { get; set; } = true;

        public virtual string Id { get; set; }

        public virtual bool IsEnabled
        {
            get => this.isEnabled;
            set
            {
                // Setting the same value raises no event.
                if (value == this.isEnabled)
                {
                    return;
                }

                this.isEnabled = value;
                OnPropertyChanged(nameof(this.IsEnabled));
            }
        }

        public int ItemType { get; set; }

        public Action<object> PrimaryAction { get; set; }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // A handler that is already subscribed is not added again, so each handler runs
                // once per change.
                if (!this.propertyChanged.GetInvocationList().Contains(value))
                {
                    this.propertyChanged += value;
                }
            }
            remove => this.propertyChanged -= value;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs the same whether disposing is true or false. After this, OnPropertyChanged would
        /// dereference the null queue.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            uiThreadQueue = null;
            PrimaryAction = null;
        }

        protected void OnPropertyChanged(string property)
        {
            // The event fires later on the UI thread, so handlers see the value current at that
            // time, not the value at the moment it was set.
            this.uiThreadQueue.Post(
                () => this.propertyChanged(this, new PropertyChangedEventArgs(property)));
        }
    }
}
