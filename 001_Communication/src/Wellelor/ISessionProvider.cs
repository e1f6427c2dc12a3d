using Communication.Wellelor.Model;
using Communication.Wellelor.Request;
using Cyrodor.UI.Utils;

namespace Communication.Wellelor
{
    /// <summary>
    /// Checks if a session is valid and can inject the current session id in a Request.
    /// Will queue the request until a valid session is present,
    /// will execute the request immediatly if the session is valid.
    /// Status of the session is tracked here.
    /// </summary>
    interface ISessionProvider
    {
        /// <summary>
        /// Injects the current session, the session is added to the response if available or the request is
        /// queued until a session is refreshed if the session is not valid.
        /// </summary>
        /// <returns>The session.</returns>
        /// <param name="request">Request.</param>
        Promise<BaseRequest, Error> InjectSession(BaseRequest request);

        /// <summary>
        /// Called when the Wellelor server returns 401 Error.
        /// This method invalidates the current Session and starts the process of setting a new one.
        /// </summary>
        /// <param name="token">Token.</param>
        void ExpireSession(string token);

        /// <summary>
        /// Returns true if the Session Provider returns a valid Token
        /// </summary>
        /// <value>true if the current session token is valid</value>
        bool IsSessionValid { get; }
    }
}
