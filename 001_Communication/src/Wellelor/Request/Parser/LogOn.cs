/*
 * Deserialization and logging happen in ProtoParser. This class only hands the response's session
 * to a new Session model parser built from the injected user preference and time provider, and
 * returns that session model.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;
using System;

namespace Communication.Wellelor.Request.Parser
{
    /// <summary>
    /// Parse the log on response from Wellelor
    /// </summary>
    class LogOn : ProtoParser<LoginResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public LogOn(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // Throws ArgumentNullException for a null dependency, checking the time provider
            // first.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException("timeProvider");
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
        }

        protected override DataModel Parse(LoginResponse response)
        {
            return new Model.Parser.Session(userPreference, timeProvider).Parse(response.session);
        }
    }
}
