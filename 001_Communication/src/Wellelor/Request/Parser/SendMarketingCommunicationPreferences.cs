/*
 * Parses the marketing-preferences response into a session model. The reply carries a session,
 * which the Session model parser builds using the injected user preference and time provider.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;
using System;

namespace Communication.Wellelor.Request.Parser
{
    class SendMarketingCommunicationPreferences : ProtoParser<SendMarketingCommunicationPreferencesResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public SendMarketingCommunicationPreferences(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // A null dependency throws at once, so Parse never sees a missing provider or
            // preference.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException("timeProvider");
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
        }

        protected override DataModel Parse(SendMarketingCommunicationPreferencesResponse response)
        {
            return new Model.Parser.Session(userPreference, timeProvider).Parse(response.session);
        }
    }
}
