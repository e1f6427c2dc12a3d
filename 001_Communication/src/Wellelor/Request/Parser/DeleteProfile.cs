/*
 * Handles a delete-profile response by parsing only its session message, through a Session parser
 * created on each call from the stored user preference and time provider.
 */
using System;
using Cyrodor.UI.Utils;
using Cyrodor.UI.UserPreference;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class DeleteProfile : ProtoParser<DeleteProfileResponse>
	{
		public DeleteProfile(IUserPreference userPreference, ISystemTimeProvider timeProvider)
		{
			if (timeProvider == null)
				throw new ArgumentNullException("timeProvider");
			if (userPreference == null)
				throw new ArgumentNullException("userPreference");
			this.timeProvider = timeProvider;
			this.userPreference = userPreference;
		}
		
		protected override DataModel Parse(DeleteProfileResponse response)
		{
			GSession session = response.session;
			
			// A new Session parser is built on every call; the only state kept between calls is
			// the two readonly dependencies.
			Model.Parser.Session model = new Model.Parser.Session(userPreference, timeProvider);

			return model.Parse(session);
		}
		
		private readonly ISystemTimeProvider timeProvider;
		private readonly IUserPreference userPreference;
	}
}
