/*
 * Runs actions either at once on the caller's thread or on thread-pool tasks, switched by
 * EnableSynchronousTask, which starts off false. QueueAction keeps strict order by chaining each
 * action onto the last task; RunAction starts independent tasks with no ordering. An optional
 * ExceptionValidationFunction is attached as a continuation to the tasks created.
 */
using System;
using System.Threading.Tasks;

namespace Cyrodor.UI.Threading
{
    public class TaskHelper
    {
        public TaskHelper()
        {
            EnableSynchronousTask = false;
        }

        public bool EnableSynchronousTask
        {
            get
            {
                // Delegates compare equal by method and target, so a new delegate for QueueAsync
                // on this instance matches the stored one whenever asynchronous mode is on.
                return queueActionFunction != new Action<Action>(QueueAsync);
            }
            set
            {
                if (value)
                {
                    runActionFunction = RunActionBlocking;
                    queueActionFunction = RunActionBlocking;
                }
                else
                {
                    runActionFunction = RunActionASync;
                    queueActionFunction = QueueAsync;
                }
            }
        }

        public Action<Task> ExceptionValidationFunction { get; set; }

        public void QueueAction(Action action)
        {
            queueActionFunction(action);
        }

        public void RunAction(Action action)
        {
            runActionFunction(action);
        }

        private static void RunActionBlocking(Action action)
        {
            action();
        }

        private void QueueAsync(Action action)
        {
            lock (taskLock)
            {
                if (lastTask != null)
                {
                    // ContinueWith with default options also runs after a faulted or cancelled
                    // previous task, so one failing action does not stop the ones queued after it.
                    lastTask = lastTask.ContinueWith((queuedTask) => action());
                }
                else
                {
                    lastTask = new Task(action);
                    lastTask.Start();
                }
                if (ExceptionValidationFunction != null)
                {
                    // Becomes the new tail, so the next queued action waits until the check for
                    // this one has finished.
                    lastTask = lastTask.ContinueWith(ExceptionValidationFunction);
                }
            }
        }

        private void RunActionASync(Action action)
        {
            // Each call gets its own task, so two RunAction calls may overlap or finish in either
            // order.
            Task task = Task.Factory.StartNew(action);
            if (ExceptionValidationFunction != null)
            {
                task.ContinueWith(ExceptionValidationFunction);
            }
        }

        private Task lastTask = null;
        private Action<Action> queueActionFunction;
        private Action<Action> runActionFunction;
        private readonly object taskLock = new object();
    }
}
