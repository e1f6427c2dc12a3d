/*
 * Parses the link-account response by passing its session to the Session model parser, which
 * receives the user preference and time provider given to the constructor; the resulting session
 * model is returned as it is.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;

namespace Communication.Wellelor.Request.Parser
{
    class LinkAccount : ProtoParser<LinkAccountResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public LinkAccount(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // Arguments are validated before any field is set, with the time provider first, so
            // when both are null the exception names timeProvider.
            if (timeProvider == null)
            {
                throw new System.ArgumentNullException("timeProvider");
            }

            if (userPreference == null)
            {
                throw new System.ArgumentNullException("userPreference");
            }

            this.timeProvider = timeProvider;
            this.userPreference = userPreference;
        }

        protected override DataModel Parse(LinkAccountResponse response)
        {
            GSession sessionProto = response.session;
            return new Model.Parser.Session(userPreference, timeProvider).Parse(sessionProto);
        }
    }
}
