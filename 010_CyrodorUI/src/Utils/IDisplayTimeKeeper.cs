/*
 * A disposable display-time keeper: read DisplayTime as a TimeSpan, call Update, or Reset it.
 */
using System;

namespace Cyrodor.UI.Utils
{
    public interface IDisplayTimeKeeper : IDisposable
    {
        TimeSpan DisplayTime { get; }
        void Reset();
        void Update();
    }
}
