/*
 * Base of the property implementors that act on the element's native view. Setting Element calls
 * OnElementSet for subclass setup. Dispose drops the element, after which NativeView returns null.
 */
using System;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// Base of the Android property implementors: works on the element's native view, cast to
    /// TView.
    /// </summary>
    public abstract class DisposablePropertyImp<TView> : IPropertyImplementor where TView : class
    {
        private INativeProperty element;

        public INativeProperty Element
        {
            get => element;
            set
            {
                element = value;
                OnElementSet();
            }
        }

        /// <summary>
        /// Null when no element is set or when the native object is not a TView; the as-cast never
        /// throws.
        /// </summary>
        protected TView NativeView => element?.NativeElement as TView;

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize follows the standard dispose pattern, so a subclass that adds a
            // finalizer is not finalized after disposal.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                element = null;
            }
        }

        protected virtual void OnElementSet()
        {
        }
    }
}
