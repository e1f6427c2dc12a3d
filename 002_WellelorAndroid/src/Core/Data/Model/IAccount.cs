using MobileAPI.Model;

namespace Wellelor.Core.Data.Model
{
    /// <summary>
    /// The signed-in account as the app sees it.
    /// </summary>
    public interface IAccount
    {
        /// <summary>
        /// The current session's account details, or null without a session.
        /// </summary>
        SessionInfo SessionInfo { get; }
    }
}
