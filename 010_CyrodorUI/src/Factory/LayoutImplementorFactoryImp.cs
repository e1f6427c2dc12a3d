/*
 * Creates layout property implementations bound to a given element, returning a new instance on
 * each call for absolute, constraint or linear layout.
 */
using System;
using Cyrodor.UI.Property;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Factory
{
    public class LayoutImplementorFactoryImp : ILayoutImplementorFactory, IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public ILayoutProperty MakeAbsoluteLayoutProperty(IUIElement element) => new AbsoluteLayoutImp()
        {
            Element = element
        };

        public ILayoutProperty MakeConstraintLayoutProperty(IUIElement element) => new ConstraintLayoutImp()
        {
            Element = element
        };

        public ILinearLayoutProperty MakeLinearLayoutProperty(IUIElement element) => new LinearLayoutImp()
        {
            Element = element
        };

        /// <summary>
        /// Releases nothing here. Dispose calls it with true, and subclasses can override it to
        /// free their own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
