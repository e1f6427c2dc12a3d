// Stand-in for Android.OS.HandlerThread: a thread that prepares a Looper and runs its loop.
using System.Threading;

namespace Android.OS
{
    public partial class HandlerThread : Java.Lang.Thread
    {
        readonly ManualResetEventSlim prepared = new ManualResetEventSlim();
        Looper looper;

        public HandlerThread(string name) : base(name) { }

        /// <summary>Waits until the thread has prepared its looper.</summary>
        public Looper Looper
        {
            get
            {
                prepared.Wait();
                return looper;
            }
        }

        public override void Run()
        {
            Looper.Prepare();
            looper = Looper.MyLooper();
            prepared.Set();
            Looper.Loop();
        }

        public bool Quit()
        {
            looper?.Quit();
            return looper != null;
        }
    }
}
