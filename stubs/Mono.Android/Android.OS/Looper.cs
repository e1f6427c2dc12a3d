// Stand-in for Android.OS.Looper: a managed message loop per looper thread. Messages are runnables
// ordered by due time (then by post order); Loop runs them on its thread until Quit.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    public sealed partial class Looper : Java.Lang.Object
    {
        [ThreadStatic] static Looper current;
        static Looper mainLooper;
        static readonly object mainLock = new object();

        readonly List<Message> messages = new List<Message>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        long sequence;
        bool quitting;

        internal sealed class Message
        {
            public Java.Lang.IRunnable Runnable;
            public Action Action;
            public long When;
            public long Sequence;
            public Handler Target;
        }

        Looper() { }

        public System.Threading.Thread Thread { get; private set; }

        /// <summary>The main looper runs on its own loop thread, started on first use (the host's main thread).</summary>
        public static Looper MainLooper
        {
            get
            {
                lock (mainLock)
                {
                    if (mainLooper == null)
                    {
                        var ready = new ManualResetEventSlim();
                        var thread = new System.Threading.Thread(() =>
                        {
                            Prepare();
                            mainLooper = current;
                            ready.Set();
                            Loop();
                        }) { IsBackground = true, Name = "main" };
                        thread.Start();
                        ready.Wait();
                    }
                    return mainLooper;
                }
            }
        }

        public static Looper MyLooper() => current;

        public static void Prepare()
        {
            // Throws InvalidOperationException here, where Android throws a Java RuntimeException
            // with this message.
            if (current != null)
                throw new InvalidOperationException("Only one Looper may be created per thread");
            current = new Looper { Thread = System.Threading.Thread.CurrentThread };
        }

        public static void Loop()
        {
            Looper looper = current ?? throw new InvalidOperationException("No Looper; Looper.Prepare() wasn't called on this thread.");
            while (true)
            {
                Message next = null;
                lock (looper.messages)
                {
                    while (next == null)
                    {
                        if (looper.quitting)
                            return;
                        if (looper.messages.Count == 0)
                        {
                            Monitor.Wait(looper.messages);
                            continue;
                        }
                        long wait = looper.messages[0].When - looper.Now;
                        if (wait > 0)
                        {
                            Monitor.Wait(looper.messages, TimeSpan.FromMilliseconds(wait));
                            continue;
                        }
                        next = looper.messages[0];
                        looper.messages.RemoveAt(0);
                    }
                }
                // The message's Target is not consulted here; the runnable or action is called
                // directly instead of going through the handler's dispatch as on Android.
                if (next.Runnable != null)
                    next.Runnable.Run();
                else
                    next.Action();
            }
        }

        public void Quit()
        {
            lock (messages)
            {
                quitting = true;
                messages.Clear();
                Monitor.PulseAll(messages);
            }
        }

        /// <summary>
        /// Same as Quit here, so pending messages are dropped, whereas Android's QuitSafely still
        /// runs the messages already due before it stops.
        /// </summary>
        public void QuitSafely() => Quit();

        internal long Now => clock.ElapsedMilliseconds;

        internal bool Enqueue(Handler target, Java.Lang.IRunnable runnable, Action action, long delayMillis)
        {
            lock (messages)
            {
                if (quitting)
                    return false;
                var message = new Message { Target = target, Runnable = runnable, Action = action, When = Now + Math.Max(0, delayMillis), Sequence = sequence++ };
                int index = messages.FindIndex(m => m.When > message.When);
                messages.Insert(index < 0 ? messages.Count : index, message);
                Monitor.PulseAll(messages);
                return true;
            }
        }

        internal void Remove(Handler target, Predicate<Message> match)
        {
            lock (messages)
            {
                messages.RemoveAll(m => m.Target == target && match(m));
            }
        }
    }
}
