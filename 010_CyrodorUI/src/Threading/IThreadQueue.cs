/*
 * A disposable queue with Call, Post, PostDelayed in milliseconds, and Cancel taking an Action,
 * plus a same-thread check and ThreadId.
 */
using System;

namespace Cyrodor.UI.Threading
{
    public interface IThreadQueue: IDisposable
    {
        int ThreadId { get; }
        void Call(Action action);
        void Cancel(Action action);
        bool IsOnSameThread();
        void Post(Action action);
        void PostDelayed(Action action, long delayInMs);
    }
}
