/*
 * Parses the response to upgrading a guest account to Apple sign-in into a
 * GuestUpgradeAppleAnswer. The answer holds the session, which the Session model parser builds
 * from the injected user preference and time provider, plus the server's account action value as
 * received.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;
using System;

namespace Communication.Wellelor.Request.Parser
{
    class GuestUpgradeToAppleParser : ProtoParser<GuestUpgradeToAppleResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public GuestUpgradeToAppleParser(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // Both dependencies are required up front, so a missing one fails at construction
            // rather than during parsing.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException("timeProvider");
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
        }

        protected override DataModel Parse(GuestUpgradeToAppleResponse response)
        {
            return new GuestUpgradeAppleAnswer
            {
                Session = new Model.Parser.Session(userPreference, timeProvider).Parse(response.session),
                AccountAction = response.account_action
            };
        }
    }
}
