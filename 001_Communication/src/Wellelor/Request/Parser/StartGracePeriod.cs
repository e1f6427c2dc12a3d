/*
 * Parses the grace-period response. The session it carries is converted by a Session model parser,
 * constructed on each call from this instance's user preference and time provider, and returned
 * unchanged.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;
using System;

namespace Communication.Wellelor.Request.Parser
{
    class StartGracePeriod : ProtoParser<StartGracePeriodResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public StartGracePeriod(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // ArgumentNullException is raised for the first null argument, time provider before
            // user preference, so both fields are set only when both are present.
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

        protected override DataModel Parse(StartGracePeriodResponse response)
        {
            GSession sessionProto = response.session;
            return new Model.Parser.Session(userPreference, timeProvider).Parse(sessionProto);
        }
    }
}
