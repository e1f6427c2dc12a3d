/*
 * Parses the reset-profile response into a session model by giving its session to a Session model
 * parser constructed with this instance's user preference and time provider.
 */
using System;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;

namespace Communication.Wellelor.Request.Parser
{
    class ResetProfile : ProtoParser<ResetProfileResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public ResetProfile(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // Null arguments throw ArgumentNullException before any field is assigned; when both
            // are null, the message names timeProvider because it is checked first.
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

        protected override DataModel Parse(ResetProfileResponse response)
        {
            GSession sessionProto = response.session;
            return new Model.Parser.Session(userPreference, timeProvider).Parse(sessionProto);
        }
    }
}
