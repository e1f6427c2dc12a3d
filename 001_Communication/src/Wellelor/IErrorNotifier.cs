/*
 * Contract pairing a NotifyError entry point with an OnError event that carries an Error.
 */
using Communication.Wellelor.Model;

namespace Communication.Wellelor
{

    public interface IErrorNotifier
    {
        event System.Action<Error> OnError;
        void NotifyError(Error error);
    }
}
