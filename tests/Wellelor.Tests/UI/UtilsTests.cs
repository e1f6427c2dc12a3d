/*
 * Checks Binding and ThreadQueue. Binding calls a handler for one property of an
 * INotifyPropertyChanged source when the source is attached and when that property's value
 * changes. ThreadQueue gets its thread from a custom IThreadQueueImpl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Utils;
using Xunit;

namespace Wellelor.Tests.UI
{
    public class UtilsTests
    {
        /// <summary>
        /// Playing raises PropertyChanged on every set, even when the value does not change, so the
        /// test can show the binding skipping repeats.
        /// </summary>
        class Player : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            bool playing;
            public bool Playing { get => playing; set { playing = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Playing))); } }
            public string Title { get; set; }
            public void Raise(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        [Fact]
        public void BindingRunsOnAttachAndOnChangesOfTheBoundPropertyOnly()
        {
            var log = new List<string>();
            var binding = new Binding();
            binding.Bind<Player, bool?>(p => p.Playing, (old, value) => log.Add(old + ">" + value));
            binding.Bind<Player>(p => p.Title, () => log.Add("title"));
            var first = new Player { Playing = true };

            binding.BindingSource = first;
            // Setting the same true value raises the event but logs nothing. The "Other"
            // notification for an unbound name is also ignored.
            first.Playing = true;
            first.Playing = false;
            first.Raise("Other");
            var second = new Player();
            // Attaching a new source runs both handlers again even though Playing stays false,
            // giving "False>False", and stops listening to first.
            binding.BindingSource = second;
            first.Playing = true;
            binding.Dispose();
            second.Playing = true;

            Assert.Equal(new[] { ">True", "title", "True>False", "False>False", "title" }, log);
        }

        class LoopThread : IThreadQueueImpl
        {
            public int CreateAndStartThread(Action threadFunction)
            {
                // Background, so a thread still running its loop does not keep the test process
                // alive.
                var thread = new Thread(() => threadFunction()) { IsBackground = true };
                thread.Start();
                return thread.ManagedThreadId;
            }

            public void SetSynchronizationContext(SynchronizationContext syncContext) => SynchronizationContext.SetSynchronizationContext(syncContext);
        }

        [Fact]
        public void ThreadQueueRunsQueuedActionsInOrderOnItsThread()
        {
            using var queue = new ThreadQueue(null, new LoopThread());
            var log = new List<int>();
            var done = new ManualResetEventSlim();
            for (int i = 0; i < 5; i++)
            {
                // Copying i gives each lambda its own value, because all the lambdas would
                // otherwise share the one loop variable.
                int n = i;
                queue.QueueAction(() => log.Add(Environment.CurrentManagedThreadId == queue.ThreadIdentifier ? n : -1));
            }
            // Queued last, so once it sets the event the five earlier actions have already run.
            queue.QueueAction(done.Set);

            Assert.True(done.Wait(5000));
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, log);
        }
    }
}
