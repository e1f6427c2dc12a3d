/*
 * Converts a store-subscription response into a session model by sending the response's session
 * message to a Session parser built from the user preference and time provider injected here.
 */
using System;
using com.cyrodor.wellelor.api.proto;
using Cyrodor.UI.Utils;
using Cyrodor.UI.UserPreference;
using Communication.Wellelor.Model.Parser;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class CreateStoreSubscription : ProtoParser<CreateStoreSubscriptionResponse>
	{
		/// <summary>
		/// Null checks run before assignment, timeProvider first, so a missing dependency is
		/// reported at construction rather than during parsing.
		/// </summary>
		public CreateStoreSubscription(IUserPreference userPreference, ISystemTimeProvider timeProvider)
		{
			if (timeProvider == null)
				throw new ArgumentNullException("timeProvider");
			if (userPreference == null)
				throw new ArgumentNullException("userPreference");
			this.timeProvider = timeProvider;
			this.userPreference = userPreference;
		}
		
		protected override DataModel Parse(CreateStoreSubscriptionResponse response)
		{
			GSession gsession = response.session;
			
			Model.Parser.Session model = new Model.Parser.Session(userPreference, timeProvider);

			return model.Parse(gsession);
		}

		private readonly ISystemTimeProvider timeProvider;
		private readonly IUserPreference userPreference;
	}
}
