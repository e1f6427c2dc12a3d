using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Polly;

namespace MobileAPI.Additions
{
    /// <summary>
    /// Collects items and hands them to <see cref="Call" /> in batches: every
    /// <see cref="CallFrequencyMillis" /> at most <see cref="MaxDataToSend" /> items, one batch at a
    /// time, through <see cref="RetryPolicy" />. A batch that still fails goes back to the front of
    /// the queue when <see cref="PutBackLogInQueueOnFailure" /> is set, or is dropped.
    /// </summary>
    public class CallQueuer<T> : IDisposable
    {
        private readonly List<(T Data, Action<bool> OnDone)> queue = new List<(T Data, Action<bool> OnDone)>();
        private Timer timer;
        private bool sending;

        public double CallFrequencyMillis { get; set; }

        public int MaxDataToSend { get; set; }

        public Func<List<T>, Task> Call { get; set; }

        public AsyncPolicy RetryPolicy { get; set; }

        public bool PutBackLogInQueueOnFailure { get; set; } = true;

        /// <summary>
        /// Queues an item; onDone, if any, is told whether the item was sent once its batch is
        /// sent or dropped.
        /// </summary>
        public void AddToQueue(T data, Action<bool> onDone)
        {
            lock (queue)
            {
                queue.Add((data, onDone));
                // The timer starts with the first item, once the settings are in place.
                if (timer == null)
                {
                    var period = TimeSpan.FromMilliseconds(CallFrequencyMillis);
                    timer = new Timer(state => _ = SendAsync(), null, period, period);
                }
            }
        }

        private async Task SendAsync()
        {
            List<(T Data, Action<bool> OnDone)> batch;
            lock (queue)
            {
                if (sending || queue.Count == 0)
                {
                    return;
                }
                sending = true;
                batch = queue.Take(MaxDataToSend).ToList();
                queue.RemoveRange(0, batch.Count);
            }

            var sent = false;
            try
            {
                var dataList = batch.Select(item => item.Data).ToList();
                if (RetryPolicy != null)
                {
                    await RetryPolicy.ExecuteAsync(() => Call(dataList)).ConfigureAwait(false);
                }
                else
                {
                    await Call(dataList).ConfigureAwait(false);
                }
                sent = true;
            }
            catch (Exception)
            {
                // The retry policy has had its turn; what is left is the put-back rule.
            }

            lock (queue)
            {
                if (!sent && PutBackLogInQueueOnFailure)
                {
                    queue.InsertRange(0, batch);
                }
                sending = false;
            }
            if (sent || !PutBackLogInQueueOnFailure)
            {
                foreach (var item in batch)
                {
                    item.OnDone?.Invoke(sent);
                }
            }
        }

        public void Dispose()
        {
            lock (queue)
            {
                timer?.Dispose();
                timer = null;
            }
        }
    }
}
