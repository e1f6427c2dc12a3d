/*
 * Parses the trial-start response into a session model. The response's session is handed to a new
 * Session model parser made with the user preference and time provider stored at construction.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;
using System;

namespace Communication.Wellelor.Request.Parser
{
    class StartCyrodorTrial : ProtoParser<StartCyrodorTrialResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public StartCyrodorTrial(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // The time provider is validated before the user preference, and neither field is
            // assigned until both checks pass.
            if (timeProvider == null)
            {
                throw new ArgumentNullException("timeProvider");
            }

            if (userPreference == null)
            {
                throw new ArgumentNullException("userPreference");
            }

            this.timeProvider = timeProvider;
            this.userPreference = userPreference;
        }

        protected override DataModel Parse(StartCyrodorTrialResponse response)
        {
            return new Model.Parser.Session(userPreference, timeProvider).Parse(response.session);
        }
    }
}
