/*
 * Parses the reply to a guest-to-Facebook account upgrade. A new Session model parser, given the
 * stored user preference and time provider, builds the session, and the response's account action
 * is copied alongside it into a GuestUpgradeFacebookAnswer.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;
using System;

namespace Communication.Wellelor.Request.Parser
{
    class GuestUpgradeToFacebookParser : ProtoParser<GuestUpgradeToFacebookResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public GuestUpgradeToFacebookParser(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // A null dependency throws ArgumentNullException here, and the time provider is
            // checked first.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException("timeProvider");
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
        }

        protected override DataModel Parse(GuestUpgradeToFacebookResponse response)
        {
            return new GuestUpgradeFacebookAnswer
            {
                Session = new Model.Parser.Session(userPreference, timeProvider).Parse(response.session),
                AccountAction = response.account_action
            };
        }
    }
}
