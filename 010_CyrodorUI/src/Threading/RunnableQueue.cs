/*
 * Runs delayed actions on a Handler while allowing them to be cancelled by the Action delegate
 * itself. Each distinct delegate gets one RunnableAction, whose Java Runnable is what the handler
 * is given. RefCount counts how many posts of it are still pending. A small pool of
 * RunnableActions is reused to cut down on allocations. Add, RemoveAll, Execute and Dispose all
 * take lockObject, and once the queue is disposed every call does nothing.
 */
using System;
using System.Collections.Generic;
using Android.OS;

namespace Cyrodor.UI.Threading
{
    internal class RunnableQueue
    {
        public RunnableQueue(Handler threadHandler)
        {
            isDisposed = false;
            for (int i = 0; i < MAX_COUNT; i++)
            {
                // Fills the pool with MAX_COUNT (10) ready objects. The pool grows past that when
                // needed, because RemoveAll and Execute put objects back without any limit.
                unusedRunnable.Enqueue(new RunnableAction(Execute));
            }
            this.handler = threadHandler;
        }

        public void Add(Action action, long delayInMs)
        {
            lock (lockObject)
            {
                if (!isDisposed)
                {
                    // Delegates are equal when they have the same target and method, so posting
                    // the same delegate again reuses its RunnableAction. For example, Add(a, 100)
                    // followed by Add(a, 500) posts one Runnable twice, and RefCount becomes 2.
                    RunnableAction runnableAction = GetLookupRunnable(action);
                    if (runnableAction == null)
                    {
                        runnableAction = GetNewRunnable();
                        runnableAction.Action = action;
                        runnableAction.RefCount = 1;
                        lookup.Add(action, runnableAction);
                    }
                    else
                    {
                        runnableAction.RefCount++;
                    }
                    handler.PostDelayed(runnableAction.Runnable, delayInMs);
                }
            }
        }

        public void Dispose()
        {
            lock (lockObject)
            {
                if (!isDisposed)
                {
                    isDisposed = true;
                    while (unusedRunnable.Count > 0)
                    {
                        unusedRunnable.Dequeue().Dispose();
                    }
                    var runnables = lookup.Values;
                    foreach (RunnableAction runnable in runnables)
                    {
                        handler.RemoveCallbacks(runnable.Runnable);
                        runnable.Dispose();
                    }
                    lookup.Clear();
                    handler = null;
                }
            }
        }

        public void RemoveAll(Action action)
        {
            lock (lockObject)
            {
                if (!isDisposed)
                {
                    RunnableAction runnableAction = GetLookupRunnable(action);
                    if (runnableAction != null)
                    {
                        // Removes every pending post of this action in one step, whatever its
                        // RefCount, and puts the object back in the pool.
                        lookup.Remove(action);
                        handler.RemoveCallbacks(runnableAction.Runnable);
                        runnableAction.Clear();
                        unusedRunnable.Enqueue(runnableAction);
                    }
                }
            }
       }

        /// <summary>
        /// Called from the handler thread when a posted Runnable fires. The count goes down once
        /// per firing; in the example of two posts, the first firing leaves 1 and the second
        /// reaches 0, which sends the object back to the pool.
        /// </summary>
        private void Execute(RunnableAction runnableAction)
        {
            Action action = null;
            lock (lockObject)
            {
                if (!isDisposed && runnableAction != null)
                {
                    action = runnableAction.Action;
                    // Runs only while the action is still in the lookup. After RemoveAll or
                    // Dispose, a callback that is still in flight finds isDisposed set or a
                    // cleared Action, and invokes nothing.
                    runnableAction.RefCount--;
                    if (runnableAction.RefCount == 0)
                    {
                        lookup.Remove(action);
                        runnableAction.Clear();
                        unusedRunnable.Enqueue(runnableAction);
                    }
                }
            }
            // Invoked outside the lock, so the action may itself call Add or RemoveAll without
            // deadlocking.
            action?.Invoke();
        }

        private RunnableAction GetLookupRunnable(Action action)
        {
            if (lookup.TryGetValue(action, out RunnableAction runnable))
            {
                return runnable;
            }
            return null;
        }

        private RunnableAction GetNewRunnable()
        {
            if (unusedRunnable.Count <= 0)
            {
                return new RunnableAction(Execute);
            }
            return unusedRunnable.Dequeue();
        }

        private const int MAX_COUNT = 10;
        private Handler handler;
        private bool isDisposed;
        private readonly object lockObject = new object();
        private readonly Dictionary<Action, RunnableAction> lookup = new Dictionary<Action, RunnableAction>();
        private readonly Queue<RunnableAction> unusedRunnable = new Queue<RunnableAction>();
    }

    /// <summary>
    /// Wraps an Action in a Java Runnable whose Run calls back into the owning queue, passing
    /// itself so the queue can find its count and action.
    /// </summary>
    internal class RunnableAction
    {
        public RunnableAction(Action<RunnableAction> execute)
        {
            callback = execute;
            Runnable = new Java.Lang.Runnable(Run);
        }

        public void Clear()
        {
            RefCount = 0;
            Action = null;
        }

        /// <summary>
        /// Disposes the Java Runnable as well, so the object cannot be posted again afterwards.
        /// </summary>
        public void Dispose()
        {
            Clear();
            Runnable.Dispose();
            callback = null;
            Runnable = null;
        }

        public Action Action
        {
            get; set;
        }

        public int RefCount
        {
            get; set;
        }

        public Java.Lang.Runnable Runnable
        {
            get; private set;
        }

        private void Run()
        {
            callback(this);
        }

        private Action<RunnableAction> callback;
    }
}
