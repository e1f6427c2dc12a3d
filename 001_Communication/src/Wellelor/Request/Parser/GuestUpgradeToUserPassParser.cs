/*
 * Parses the reply to upgrading a guest account to a username and password. Unlike the Apple and
 * Facebook upgrade parsers, it returns only the session model produced by the Session model
 * parser, with no account action.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;
using System;

namespace Communication.Wellelor.Request.Parser
{
    class GuestUpgradeToUserPassParser : ProtoParser<GuestUpgradeToUserPassResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public GuestUpgradeToUserPassParser(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // Null arguments throw immediately, so Parse can rely on both fields being set.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException("timeProvider");
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
        }

        protected override DataModel Parse(GuestUpgradeToUserPassResponse response)
        {
            return new Model.Parser.Session(userPreference, timeProvider).Parse(response.session);
        }
    }
}
