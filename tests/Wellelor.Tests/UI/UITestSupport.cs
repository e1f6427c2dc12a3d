using System.Threading;
using Cyrodor.UI.Threading;

namespace Wellelor.Tests.UI
{
    /// <summary>Tests that go through the process-wide ServiceLocator run alone.</summary>
    [Xunit.CollectionDefinition("UI", DisableParallelization = true)]
    public class UICollection
    {
    }

    static class UIQueues
    {
        /// <summary>Waits until everything posted to the queue so far has run.</summary>
        public static void Drain(IThreadQueue queue)
        {
            var done = new ManualResetEventSlim();
            queue.Post(done.Set);
            done.Wait(5000);
        }
    }
}
