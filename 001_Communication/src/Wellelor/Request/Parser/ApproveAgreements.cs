/*
 * Turns an agreement-approval response into a session model by passing its session message to a
 * Session parser built from the injected user preference and time provider.
 */
using System;
using Cyrodor.UI.Utils;
using Cyrodor.UI.UserPreference;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class ApproveAgreements : ProtoParser<ApproveAgreementsResponse>
	{
		/// <summary>
		/// Both dependencies are checked before either is stored, timeProvider first, so a null
		/// argument fails at construction rather than on a later Parse call.
		/// </summary>
		public ApproveAgreements(IUserPreference userPreference, ISystemTimeProvider timeProvider)
		{
			if (timeProvider == null)
				throw new ArgumentNullException("timeProvider");
			if (userPreference == null)
				throw new ArgumentNullException("userPreference");
			this.timeProvider = timeProvider;
			this.userPreference = userPreference;
		}

		protected override DataModel Parse(ApproveAgreementsResponse response)
		{
			Model.Parser.Session model = new Model.Parser.Session(userPreference, timeProvider);

			return model.Parse(response.session);
		}

		private readonly ISystemTimeProvider timeProvider;
		private readonly IUserPreference userPreference;
	}
}
