/*
 * Wraps the main window implementation fetched from the service locator when the object is
 * created. It forwards the native window, the background color and layer add and remove calls to
 * that implementation. Dispose disposes and clears the implementation and suppresses finalization.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface.Implementor;
using System;

namespace Cyrodor.UI.Widget
{
    public class UIMainWindow : IUIMainWindow, IDisposable
    {
        /// <summary>
        /// Resolved during field initialization, so the service must be registered before any
        /// UIMainWindow is created.
        /// </summary>
        private IUIMainWindowImp mainWindowImp = ServiceLocator.GetService<IUIMainWindowImp>();

        public IDisposable NativeWindow => ((IUIMainWindow)this.mainWindowImp).NativeWindow;

        public Color BackgroundColor
        {
            get => ((IUIMainWindow)this.mainWindowImp).BackgroundColor;
            set => ((IUIMainWindow)this.mainWindowImp).BackgroundColor = value;
        }

        public void AddLayer(IUIForegroundWindow layer)
        {
            ((IUIMainWindow)this.mainWindowImp).AddLayer(layer);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void RemoveLayer(IUIForegroundWindow layer)
        {
            ((IUIMainWindow)this.mainWindowImp).RemoveLayer(layer);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.mainWindowImp?.Dispose();
                this.mainWindowImp = null;
            }
        }
    }
}
