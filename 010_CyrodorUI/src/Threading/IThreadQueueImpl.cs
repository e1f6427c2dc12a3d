/*
 * Creates and starts a thread that runs a function and returns an int; also sets a
 * SynchronizationContext.
 */
using System;
using System.Threading;

namespace Cyrodor.UI.Threading
{
    public interface IThreadQueueImpl
    {
        int CreateAndStartThread(Action threadFunction);
        void SetSynchronizationContext(SynchronizationContext syncContext);
    }
}
