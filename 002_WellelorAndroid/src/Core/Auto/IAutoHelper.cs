/*
 * Exposes two read-only flags, connection and autoplay prevention, and is disposable.
 */
using System;

namespace Wellelor.Core.Auto
{
    public interface IAutoHelper : IDisposable
    {
        bool ConnectedToAuto { get; }

        bool PreventsAutoplay { get; }
    }
}
