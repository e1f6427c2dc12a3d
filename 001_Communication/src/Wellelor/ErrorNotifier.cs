using System;
using Communication.Wellelor.Model;

namespace Communication.Wellelor
{
    /// <summary>
    /// Hands every reported error to the OnError listeners, on the reporting thread.
    /// </summary>
    public class ErrorNotifier : IErrorNotifier
    {
        public event Action<Error> OnError;

        public void NotifyError(Error error)
        {
            OnError?.Invoke(error);
        }
    }
}
