/*
 * Exposes the wrapped native element, typed only as IDisposable.
 */
using System;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface INativeProperty
    {
        IDisposable NativeElement { get; }
    }
}
