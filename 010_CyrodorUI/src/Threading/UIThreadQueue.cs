/*
 * Queue tied to the Android main looper, which records the main thread's managed id so Call can
 * tell when it is already running there.
 */
using System.Threading;
using Android.OS;

namespace Cyrodor.UI.Threading
{
    public class UIThreadQueue : BaseThreadQueue, IUIThreadQueue
    {
        public UIThreadQueue()
        {
            ThreadHandler = new Handler(Looper.MainLooper);
            //Find the UI-Thread Id!
            if (Looper.MainLooper == Looper.MyLooper())
            {
                ThreadId = Thread.CurrentThread.ManagedThreadId;
            }
            else
            {
                // When built from another thread, it posts a probe to the main looper and blocks
                // until that probe has run, so the main thread must be free to process messages or
                // this wait never ends.
                ManualResetEvent manualReset = new ManualResetEvent(false);
                ThreadHandler.Post(() =>
                {
                    ThreadId = Thread.CurrentThread.ManagedThreadId;
                    manualReset.Set();
                });

                manualReset.WaitOne();
            }
            this.Queue = new RunnableQueue(ThreadHandler);
        }
    }
}
