/*
 * Creates a task for the function and starts it on the default scheduler straight away.
 */
using System;
using System.Threading.Tasks;

namespace Cyrodor.UI.Threading
{
    public static class ThreadUtils
    {
        public static Task<T> CreateSimpleTask<T>(Func<T> function) where T : class
        {
            Task<T> task = new Task<T>(function);
            task.Start();
            return task;
        }
    }
}
