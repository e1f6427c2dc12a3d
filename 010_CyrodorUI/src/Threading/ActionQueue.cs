/*
 * Keeps a first-in, first-out list of actions that any thread may use; the list object itself is
 * the lock. ThreadQueue is its consumer, draining it by calling PopFirst until that returns null.
 */
using System;
using System.Collections.Generic;

namespace Cyrodor.UI.Threading
{
    public class ActionQueue : IDisposable
    {
        /// <summary>
        /// Returns null when the list is empty, so callers can loop until null without checking
        /// Count separately.
        /// </summary>
        public Action PopFirst
        {
            get
            {
                Action action = null;
                lock (list)
                {
                    if (list.Count > 0)
                    {
                        action = list.First.Value;
                        list.RemoveFirst();
                    }
                }
                return action;
            }
        }

        public void Cancel(Action action)
        {
            lock (list)
            {
                // Find returns the first node holding this action. The loop then walks the rest of
                // the list and removes every other copy too; for example, queuing a, b, a and then
                // cancelling a leaves only b.
                LinkedListNode<Action> node = list.Find(action);
                while (node != null)
                {
                    // Saves the next node before removing the current one, because a removed node
                    // no longer links into the list.
                    LinkedListNode<Action> nextNode = node.Next;
                    if (node.Value == action)
                    {
                        list.Remove(node);
                    }
                    node = nextNode;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void QueueAction(Action action)
        {
            lock (list)
            {
                list.AddLast(action);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (list)
                {
                    list.Clear();
                }
            }
        }

        private readonly LinkedList<Action> list = new LinkedList<Action>();
    }
}
