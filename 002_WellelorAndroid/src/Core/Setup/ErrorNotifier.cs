using System;
using Communication.Wellelor;
using Communication.Wellelor.Model;

namespace Wellelor.Core.Setup
{
    /// <summary>
    /// Passes the errors the request layer reports on to whoever shows them.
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
