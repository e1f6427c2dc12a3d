/*
 * Keeps a user's session token, expiry times, event timestamps and session info in memory and
 * persists them through IUserPreference. Retrieve loads them, first upgrading an older key layout,
 * and Store writes them back; both lock the shared preference object, so calls to them do not
 * interleave. Expired and Invalidate reset state and then call Store. IsExpired and WillExpireSoon
 * compare the stored times against the injected time provider.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;

namespace Communication.Wellelor.Model
{

    /// <summary>
    /// Encapsulates the non-network related data concerning a user's API Gateway session and its
    /// persistence.  Token properties are copied to and from this class and the OAuth2 client.
    /// </summary>

    public class Session : DataModel
	{

		#region Internals

		/// <summary>
		/// Store always writes this version. Retrieve upgrades stored data whose version is below
		/// 2, and a missing version reads as this value, so fresh storage skips the upgrade.
		/// </summary>
		internal const int CURRENT_SESSION_DATA_VERSION = 2;
		/// <summary>
		/// Preference keys under which each field is saved; renaming one means Retrieve no longer
		/// finds data saved under the old key.
		/// </summary>
		internal const string EXPIRY = "Session_Expiry";
		internal const string EXPIRY_SOON = "Session_Expiry_Soon";
		internal const string LAST_EVENT_TIME_STAMP = "Session_LastEventTimeStamp";
		internal const string SESSION_DATA_VERSION = "Session_DataVersion";
		internal const string SESSION_INFO = "Session_Info";
		internal const string START_EVENT_TIME_STAMP = "Session_StartEventTimeStamp";
		internal const string TOKEN = "Session_Token";

		/// <summary>
		/// IsExpired treats an Expiry at or before the current time as expired, and Expired resets
		/// it to CommunicationConstants.EPOCH_TIME_ZERO.
		/// </summary>
		internal DateTime Expiry { get; set; }

		/// <summary>
		/// Threshold for WillExpireSoon; when nothing is stored, Retrieve falls back to Expiry.
		/// </summary>
		internal DateTime ExpirySoon { get; set; }

		internal DateTime LastEventTimeStamp { get; set; }

		internal SubscriptionPlan PreviousSubscriptionPlan { get; set; }

		internal ResponseError ResponseError { get; set; }

		internal DateTime StartTimeStamp { get; set; }

		#endregion

		#region Private Constants and Read-only

        #region Constructors

        public Session(ISystemTimeProvider systemTimeProvider, IUserPreference userPreference)
		{
			// Both dependencies are required: the expiry checks read the time provider, while
			// Retrieve and Store read, write and lock through the preference object.
			if (systemTimeProvider == null)
				throw new ArgumentNullException("systemTimeProvider");

			if (userPreference == null)
				throw new ArgumentNullException("userPreference");

			this.timeProvider = systemTimeProvider;
			this.userPreference = userPreference;
		}

		#endregion

		#region Private Fields and Constants and Read-only

		private readonly ISystemTimeProvider timeProvider;

        private readonly IUserPreference userPreference;

		#endregion

		#endregion

		#region Public Properties

		public FeatureList ABTestFeatures { get; set; }

		public Account Account { get; set; }



		public AnalyticsData AnalyticsData { get; set; }

		public bool CanStartGracePeriod { get; set; }



		public String CountryCode { get; set; }



		public FeatureList Features { get; set; }



		public bool IsCyrodorAccount { get; set; }

		public LogOnType LogOnSource { get; set; }

		public int NbrOfNextTrackAllowed { get; set; }

		public ProfileVersion PermanentProfileVersion { get; set; }

		public ProfileCollection ProfileCollection { get; set; }

		/// <summary>
		/// Gets the session info.
		/// </summary>
		/// <value>The session info.</value>
		/// <remarks>
		/// Provider, Product, Lineup of the currently logged-in/out user.
		/// </remarks>
		public MobileAPI.Model.SessionInfo SessionInfo { get; internal set; }

		public SessionProperties SessionProperties { get; set; }

		/// <summary>
		/// Gets the token.
		/// </summary>
		/// <value>The token.</value>
		public String Token { get; internal set; }

		public CyrodorTrialInfo TrialInfo { get; set; }

		#endregion

		#region Internal and Private Methods and Operators

		/// <summary>
		/// Retrieves this object from persistence.
		/// </summary>

		// Note: In the unlikely event that more than one thread gets to this method simultaneously,
		// synchronize on the same preference object used in Store().

		internal virtual void Retrieve()
		{
			// Locks the same preference instance as Store, so a load here cannot run in the middle
			// of a store.
			lock (userPreference)
			{
				// A stored version below 2 means the token may still sit under the old
				// "sessionToken" key; when no version is stored, the default of 2 skips this
				// block.
				if (userPreference.GetInt(SESSION_DATA_VERSION, CURRENT_SESSION_DATA_VERSION) < 2)
				{
					var editor = userPreference.Edit();
					var oldSessionToken = userPreference.GetString("sessionToken", string.Empty);
					// Only a non-empty old token is moved, but the version is raised either way,
					// so this upgrade runs once.
					if (!string.IsNullOrEmpty(oldSessionToken))
					{
						editor.RemoveValue("sessionToken");
						editor.SetString(TOKEN, oldSessionToken);
					}
					editor.SetInt(SESSION_DATA_VERSION, CURRENT_SESSION_DATA_VERSION);
					editor.ApplyChanges();
				}

				this.Expiry = userPreference.GetDate(EXPIRY, CommunicationConstants.EPOCH_TIME_ZERO);
				// The fallback makes WillExpireSoon false when nothing is stored: ExpirySoon
				// equals Expiry, so ExpirySoon <= now implies Expiry <= now, which already counts
				// as expired.
				this.ExpirySoon = userPreference.GetDate(EXPIRY_SOON, this.Expiry);

				this.LastEventTimeStamp = userPreference.GetDate(LAST_EVENT_TIME_STAMP, CommunicationConstants.EPOCH_TIME_ZERO);
				this.StartTimeStamp = userPreference.GetDate(START_EVENT_TIME_STAMP, CommunicationConstants.EPOCH_TIME_ZERO);

				// Defaults to null, so with no stored token IsValid returns false.
				this.Token = userPreference.GetString(TOKEN, null);

				var sessionInfoJson = userPreference.GetString(SESSION_INFO, "");

				// SessionInfo never ends up null: a null result from deserializing the stored JSON
				// and any exception both fall back to a new SessionInfo.
				try
				{
					this.SessionInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<MobileAPI.Model.SessionInfo>(sessionInfoJson) ??
								new MobileAPI.Model.SessionInfo();
				}
				catch (Exception)
				{
					this.SessionInfo = new MobileAPI.Model.SessionInfo();
				}
			}
		}

		/// <summary>
		/// Persists this object.
		/// </summary>

		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
			MessageId = "editor", Justification = "Repo style.")]
		internal virtual void Store()
		{
			lock (userPreference)
			{
				var editor = userPreference.Edit();

				editor.SetDate(EXPIRY, this.Expiry);
				editor.SetDate(EXPIRY_SOON, this.ExpirySoon);

				editor.SetDate(LAST_EVENT_TIME_STAMP, this.LastEventTimeStamp);
				editor.SetDate(START_EVENT_TIME_STAMP, this.StartTimeStamp);


				editor.SetString(TOKEN, this.Token);
				editor.SetInt(SESSION_DATA_VERSION, CURRENT_SESSION_DATA_VERSION);
				// SessionInfo is saved as JSON, the same form Retrieve parses back.
				editor.SetString(SESSION_INFO, Newtonsoft.Json.JsonConvert.SerializeObject(this.SessionInfo));

				editor.ApplyChanges();
			}
		}

		internal void Expired()
		{
			// Both times move to the epoch constant, so IsExpired is true for any current time
			// after it and WillExpireSoon is false; Store then persists this at once.
			this.Expiry = CommunicationConstants.EPOCH_TIME_ZERO;
			this.ExpirySoon = this.Expiry;
			this.Store();
		}

		internal void Invalidate()
		{
			// Clearing the token makes IsValid false. Both resets happen before Expired calls
			// Store, so the cleared values are the ones persisted.
			this.Token = null;
			this.SessionInfo = new MobileAPI.Model.SessionInfo();

			this.Expired();
		}

		internal bool IsExpired()
		{
			// An Expiry equal to the current time already counts as expired.
			return this.Expiry <= this.timeProvider.Now();
		}

		internal bool IsValid()
		{
			return !string.IsNullOrEmpty(this.Token);
		}

		internal bool WillExpireSoon()
		{
			// True only in the window ExpirySoon <= now < Expiry. For example, with ExpirySoon at
			// 10:00 and Expiry at 11:00, it returns true at 10:30 and false at 11:00.
			return !this.IsExpired() && this.ExpirySoon <= this.timeProvider.Now();
		}
		#endregion
	}
}
