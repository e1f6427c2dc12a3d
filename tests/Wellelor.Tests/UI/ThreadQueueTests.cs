using System.Collections.Generic;
using System.Threading;
using Cyrodor.UI.Threading;
using Xunit;

namespace Wellelor.Tests.UI
{
    public class ThreadQueueTests
    {
        [Fact]
        public void UIQueueRunsPostsInOrderOnTheMainLooperAndDropsCancelledOnes()
        {
            using var queue = new UIThreadQueue();
            var log = new List<string>();
            var done = new ManualResetEventSlim();
            System.Action cancelled = () => log.Add("cancelled");
            queue.PostDelayed(() => { log.Add("delayed"); done.Set(); }, 50);
            queue.PostDelayed(cancelled, 10);
            queue.Post(() => log.Add("first"));
            queue.Post(() => log.Add("second " + queue.IsOnSameThread()));
            queue.Cancel(cancelled);

            Assert.True(done.Wait(5000));
            Assert.Equal(new[] { "first", "second True", "delayed" }, log);
            Assert.False(queue.IsOnSameThread());
        }

        [Fact]
        public void WorkerQueueRunsOnItsOwnThreadAndCallRunsInlineThere()
        {
            using var worker = new WorkerThreadQueue();
            var log = new List<string>();
            var done = new ManualResetEventSlim();
            worker.Post(() =>
            {
                worker.Call(() => log.Add("inline"));
                log.Add("after");
                done.Set();
            });

            Assert.True(done.Wait(5000));
            Assert.Equal(new[] { "inline", "after" }, log);
            Assert.NotEqual(System.Environment.CurrentManagedThreadId, worker.ThreadId);
        }
    }
}
