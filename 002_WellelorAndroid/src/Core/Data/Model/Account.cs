/*
 * Exposes the session's info only while the session reports itself valid. Otherwise SessionInfo is
 * null.
 */
using Communication.Wellelor;
using MobileAPI.Model;

namespace Wellelor.Core.Data.Model
{
    public class Account : IAccount
    {
        private readonly IGetSession session;

        public Account(IGetSession session)
        {
            this.session = session;
        }

        public SessionInfo SessionInfo => session.IsSessionValid ? session.SessionInfo : null;
    }
}
