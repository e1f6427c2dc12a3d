using System.Threading.Tasks;
using Communication.Wellelor;
using Communication.Wellelor.Model;

namespace Wellelor.Core.Setup
{
    /// <summary>
    /// Makes sure the app has a valid session: a valid one is kept, otherwise it is refreshed
    /// through the server, or the device logs on when there is none to refresh. The server's answer decides
    /// the result.
    /// </summary>
    public class WellelorSessionInitializer : IWellelorSessionInitializer
    {
        private readonly ILogin login;
        private readonly IGetSession session;
        private bool forceNewSession;

        public WellelorSessionInitializer(ILogin login, IGetSession session)
        {
            this.login = login;
            this.session = session;
        }

        public Task<InitSessionResult> InitWellelorSession()
        {
            var result = new TaskCompletionSource<InitSessionResult>(TaskCreationOptions.RunContinuationsAsynchronously);
            if (session.IsSessionValid && !forceNewSession)
            {
                result.SetResult(new InitSessionResult { Result = InitSessionResult.ResultType.OK });
                return result.Task;
            }

            // Without a session to refresh, the device logs on anew.
            var promise = forceNewSession || string.IsNullOrEmpty(session.SessionToken)
                ? login.LogOnUserDevice()
                : login.RefreshSession(false, "InitWellelorSession");
            promise.OnThen += newSession =>
            {
                forceNewSession = false;
                result.SetResult(new InitSessionResult { Result = InitSessionResult.ResultType.OK });
            };
            promise.OnOtherwise += error => result.SetResult(ToResult(error));
            return result.Task;
        }

        private InitSessionResult ToResult(Error error)
        {
            var type = InitSessionResult.ResultType.UnexpectedError;
            switch (error.ErrorType)
            {
            case ErrorType.DeviceNotFound:
            case ErrorType.InvalidSerialNumber:
                type = InitSessionResult.ResultType.InvalidDevice;
                break;
            case ErrorType.InvalidUserId:
            case ErrorType.InvalidCredentials:
                type = InitSessionResult.ResultType.InvalidSubscriber;
                break;
            case ErrorType.NoValidSession:
            case ErrorType.InvalidSessionToken:
            case ErrorType.ExpiredSession:
                // The old session can't be refreshed: the next attempt starts a new one.
                if (!forceNewSession)
                {
                    forceNewSession = true;
                    type = InitSessionResult.ResultType.Retry;
                }
                break;
            }

            return new InitSessionResult { Result = type, Error = error };
        }
    }
}
