/*
 * A disposable implementor bound to its INativeProperty element through a settable property.
 */
using System;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface IPropertyImplementor : IDisposable
    {
        INativeProperty Element { get; set; }
    }
}
