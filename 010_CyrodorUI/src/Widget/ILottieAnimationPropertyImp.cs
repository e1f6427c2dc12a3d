/*
 * A disposable property implementor with a generic accessor for a native interface of a requested
 * reference type.
 */
using System;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    public interface ILottieAnimationPropertyImp
        : IPropertyImplementor, IDisposable
    {
        T GetNativeInterface<T>() where T : class;
    }
}
