/*
 * Parses the select-permanent-profile response. Its session is converted by a Session model parser
 * built on the user preference and time provider held by this instance, and that session model is
 * returned.
 */
using System;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;

namespace Communication.Wellelor.Request.Parser
{
    class SelectPermanentProfile : ProtoParser<SelectPermanentProfileResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public SelectPermanentProfile(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // The time provider is checked first and then the user preference, and
            // ArgumentNullException is thrown on the first null, so no field is ever left unset.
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

        protected override DataModel Parse(SelectPermanentProfileResponse response)
        {
            GSession sessionProto = response.session;
            return new Model.Parser.Session(userPreference, timeProvider).Parse(sessionProto);
        }
    }
}
