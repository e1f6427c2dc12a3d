/*
 * A HandlerThread that applies an optional SynchronizationContext on its own thread and reports
 * its managed thread id. ThreadIdentifier waits until Run has started, so any reader gets the real
 * id and never the unset default.
 */
using System.Threading;
using Android.OS;

namespace Cyrodor.UI.Threading
{
    internal class LooperThread : HandlerThread
    {
        public LooperThread(string name) : base(name)
        {
        }

        public SynchronizationContext Context
        {
            get;
            set;
        }

        public int ThreadIdentifier
        {
            get
            {
                // Blocks the caller until Run signals; the event is never reset, so every read
                // after that returns at once.
                waitEvent.WaitOne();
                return threadIdentifier;
            }
            private set
            {
                threadIdentifier = value;
            }
        }

        public override void Run()
        {
            if (Context != null)
            {
                // Context has to be set before Start, because Run reads it only once, on the new
                // thread.
                SynchronizationContext.SetSynchronizationContext(Context);
            }
            ThreadIdentifier = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // Signalled before base.Run starts the looper, which does not return until the thread
            // quits.
            waitEvent.Set();
            base.Run();
        }

        private int threadIdentifier;
        private readonly ManualResetEvent waitEvent = new ManualResetEvent(false);
    }
}
