/*
 * Holds an element's native property and returns its native element cast to the requested type.
 * The cast throws for a wrong type, and Dispose drops the element reference.
 */
using System;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    public class LottieAnimationImp : ILottieAnimationPropertyImp
    {
        public INativeProperty Element { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public T GetNativeInterface<T>() where T : class
        {
            return (T)Element.NativeElement;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Element = null;
            }
        }
    }
}
