/*
 * Parses the login-refresh response. Its session field goes through a Session model parser,
 * created on each call with the injected user preference and time provider, and that session model
 * is the result.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;
using System;

namespace Communication.Wellelor.Request.Parser
{
    class LoginRefresh : ProtoParser<LoginRefreshResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public LoginRefresh(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // Both dependencies must be non-null, and the time provider is checked first.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException("timeProvider");
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
        }

        protected override DataModel Parse(LoginRefreshResponse response)
        {
            return new Model.Parser.Session(userPreference, timeProvider).Parse(response.session);
        }
    }
}
