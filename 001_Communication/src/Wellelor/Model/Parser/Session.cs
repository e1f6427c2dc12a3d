/*
 * Turns a GSession proto from the server into a Model.Session. Expiry times come from the injected
 * time provider rather than the system clock. Optional sub-messages are parsed only when present,
 * or when their Specified flag is set, so absent fields keep the model's defaults. The flag list
 * is folded into one bit set. Feature and A/B test lists are resolved through the service locator
 * rather than through the constructor's dependencies.
 */
using System;
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Request;
using MobileAPI.Model;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;

namespace Communication.Wellelor.Model.Parser
{
	class Session
	{
		readonly ISystemTimeProvider timeProvider;
		readonly IUserPreference userPreference;

		public Session(IUserPreference userPreference, ISystemTimeProvider systemTimeProvider)
		{
			this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
			timeProvider = systemTimeProvider ?? throw new ArgumentNullException(nameof(systemTimeProvider));
		}

		public virtual Model.Session Parse(GSession proto)
		{
			var profileVersionParser = new ProfileVersion();
			// Both Expiry and ExpirySoon are measured from this one reading. With duration_ms
			// 600000 and now at 12:00:00, Expiry is 12:10:00 and ExpirySoon is 12:05:00. Dividing
			// by 2d keeps odd counts exact, e.g. 3 ms gives 1.5 ms.
			var now = timeProvider.Now();
			var session = new Model.Session(timeProvider, userPreference)
			{
				CountryCode = proto.country_code,
				Token = proto.token,
				IsCyrodorAccount = proto.is_cyrodor_account,
				Expiry = now.AddMilliseconds(proto.duration_ms),
				ExpirySoon = now.AddMilliseconds(proto.duration_ms / 2d),
				NbrOfNextTrackAllowed = proto.num_of_next_song_allowed,
				CanStartGracePeriod = proto.can_start_grace_period,
				SessionInfo = new SessionInfo { LoginIdentityId = proto.login_identity_id, LoginIdentityType = proto.login_identity_type, OperatorId = proto.account.operator_id, SubscriptionPlan = proto.account.subscription.plan.ToString(), SubscriptionType = proto.account.subscription.type.ToString(), Suid = proto.suid }
			};

			if (proto.cyrodor_trial_info != null)
			{
				session.TrialInfo = new CyrodorTrialInfo().Parse(proto.cyrodor_trial_info);
			}

			// Each flag is mapped and ORed in, so SessionProperties gathers every listed flag, and
			// a repeated flag adds nothing.
			foreach (var flag in proto.flag)
			{
				session.SessionProperties |= flag.ToWellelorSessionFlag();
			}

			if (proto.profile_list != null)
			{
				session.ProfileCollection = new ProfileCollection().Parse(proto.profile_list);
			}

			// The Specified checks separate a field the server omitted from one it sent with its
			// default value.
			if (proto.previous_subscription_planSpecified)
			{
				session.PreviousSubscriptionPlan = proto.previous_subscription_plan.ToWellelorSubscriptionPlan();
			}
			if (proto.response_flagSpecified)
			{
				session.ResponseError = proto.response_flag.ToWellelorResponseFlag();
			}
			if (proto.current_login_sourceSpecified)
			{
				session.LogOnSource = proto.current_login_source.ToWellelorLogOnType();
			}
			if (proto.permanent_user_profile_version_id != null)
			{
				session.PermanentProfileVersion = profileVersionParser.Parse(proto.permanent_user_profile_version_id);
			}

			session.Account = new Account().Parse(proto.account);
			session.Features = parseFeatures(proto.features);
			session.ABTestFeatures = parseFeatures(proto.ab_test_features);

			// AnalyticsData stays unset when the list is null or empty.
			if (proto.session_analytics_data != null && proto.session_analytics_data.Count > 0)
			{
				session.AnalyticsData = new AnalyticsDataParser().Parse(proto.session_analytics_data);
			}

			return session;
		}

		/// <summary>
		/// Resolves a feature parser and a FeatureList from the service locator, then appends one
		/// parsed feature per proto entry; an empty list returns the resolved FeatureList
		/// untouched.
		/// </summary>
		FeatureList parseFeatures(List<GFeature> features)
		{
			var featureParser = Cyrodor.UI.Injection.ServiceLocator.GetService<Feature>();
			var featureList = Cyrodor.UI.Injection.ServiceLocator.GetService<FeatureList>();

			foreach (var feature in features)
			{
				featureList.Features.Add(featureParser.Parse(feature));
			}

			return featureList;
		}
	}
}
