/*
 * Parses the switch-profile response, which carries a session, into a session model through a
 * Session model parser created with the injected user preference and time provider.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;
using System;

namespace Communication.Wellelor.Request.Parser
{
    class SwitchProfile : ProtoParser<SwitchProfileResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public SwitchProfile(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // Unlike the other session parsers here, the user preference is checked before the
            // time provider, so when both are null the exception names userPreference.
            if (userPreference == null)
            {
                throw new ArgumentNullException("userPreference");
            }

            if (timeProvider == null)
            {
                throw new ArgumentNullException("timeProvider");
            }

            this.userPreference = userPreference;
            this.timeProvider = timeProvider;
        }

        protected override DataModel Parse(SwitchProfileResponse response)
        {
            GSession sessionProto = response.session;
            return new Model.Parser.Session(userPreference, timeProvider).Parse(sessionProto);
        }
    }
}
