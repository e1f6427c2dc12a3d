/*
 * Keeps the client's single Wellelor Session and routes the account, log-on, profile and
 * subscription calls through a private RequestManagerDelegate that queues requests to
 * wellelorCommunicator. Public methods build a request, call requestManager.QueueRequest and
 * convert the DataModel answer with ChainResultTo. Any Session in a successful answer goes to
 * OnNewSession, which replaces the stored session, restarts the last-event timer and raises the
 * refresh, profile and profile-error events when the session carries that data. Session-dependent
 * requests call back into InjectSession before sending, and it refreshes the token when the
 * session is invalid, expired or expiring soon. A uiThread timer stamps LastEventTimeStamp every
 * minute while awake, and a gap of OLD_SESSION_DELAY makes the next refresh report the old
 * session's end and open a new one.
 */
using Communication.ErrorLogger;
using Communication.ErrorLogger.ErrorLogs;
using Communication.Exceptions;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request;
using Communication.Wellelor.Request.Implementation;
using Communication.Wellelor.Request.Parameters;
using Communication.Segment;
using MobileAPI.Model;
using Cyrodor.UI.Threading;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

namespace Communication.Wellelor
{
    /**
     * <remarks>
     * Manages wellelor calls.
     * </remarks>
     */
    internal partial class SessionManager : ILogin, IProfile, ISessionProvider, IRequestManager, IGetSession, IDisposable
    {
        /// <summary>
        /// Minimum gap after any refresh attempt before ShouldRefreshSession allows another early
        /// refresh; PromiseRefreshSessionToken adds it to now on both success and failure.
        /// </summary>
        public const long EXPIRE_SOON_REFRESH_DELAY_IN_MINUTES = 1;
        /// <summary>
        /// Period of the OnTimerFinished loop, so while the app is awake LastEventTimeStamp is
        /// renewed about this often and a longer gap means the loop was stopped.
        /// </summary>
        public const long LAST_EVENT_UPDATE_RATE_MS = 60000;
        /// <summary>
        /// Idle time after which the session counts as old: Awake and RefreshSession then force a
        /// new server session, and LogSessionEnd adds the event and current times to its report.
        /// Example: last event 3 minutes ago gives 2 &lt;= 3, so it is old; 90 seconds ago is not.
        /// </summary>
        private readonly static TimeSpan OLD_SESSION_DELAY = TimeSpan.FromMinutes(2);
        private readonly IPhoenixLogger phoenixLogger;
        private readonly SegmentUserMonitor segmentUserMonitor;
        private readonly IServerConfig serverConfig;
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUIThreadQueue uiThread;
        /// <summary>
        /// Backing field for the Session property; ExpireSessionForTest and MakeSessionGarbage
        /// write through it directly, bypassing the setter's StartTimeStamp copy.
        /// </summary>
        private Communication.Wellelor.Model.Session session;

        /// <summary>
        /// Token whose end was last reported, so the same session end is queued at most once even
        /// when LogOff and a forced refresh both run on one token.
        /// </summary>
        private string lastSessionEndToken;
        /// <summary>
        /// The four handler fields start as no-op delegates and Dispose resets them to no-ops, so
        /// they are never null: events can be raised without a check and the add accessors can call
        /// GetInvocationList.
        /// </summary>
        private Action<Error> currentProfileHandler = _ => { };
        private Action<Session> currentSessionRefreshedHandler = _ => { };
        /// <summary>
        /// Earliest time ShouldRefreshSession may trigger a refresh of a session that will expire
        /// soon; starting at EPOCH_TIME_ZERO leaves the first check unthrottled.
        /// </summary>
        private DateTime nextRefreshTime = CommunicationConstants.EPOCH_TIME_ZERO;
        /// <summary>
        /// Start of the current logical session, stamped by each log-on helper, StartGracePeriod
        /// and a forced new-session refresh, and copied by the Session setter into every session
        /// assigned afterwards so LogSessionEnd can compute its duration.
        /// </summary>
        private DateTime startTimeStamp;
        private Action<ProfileCollection> profilesUpdateHandler = _ => { };
        private Action sessionLogOffHandler = () => { };

        /// <summary>
        /// Built in the constructor with this class as its ISessionProvider, so queued
        /// session-dependent requests call back into InjectSession and failed tokens into
        /// ExpireSession.
        /// </summary>
        private readonly IRequestManager requestManager;
        /// <summary>
        /// Told about every failed token refresh before OnRefreshSessionTokenError decides whether
        /// to log off.
        /// </summary>
        private readonly ISessionErrorManager sessionErrorManager;


        /// <summary>
        ///     Event called when the user is logged off.
        /// </summary>
        public event Action OnSessionLogOff
        {
            add
            {
                // The add accessor skips a delegate already in the invocation list, so subscribing
                // the same handler twice still calls it once per logoff; removing a handler that
                // is not subscribed leaves the list unchanged.
                if (!sessionLogOffHandler.GetInvocationList().Contains(value))
                {
                    sessionLogOffHandler += value;
                }
            }
            remove
            {
                sessionLogOffHandler -= value;
            }
        }

        /// <summary>
        ///     Event called when a new session info has been received.
        /// </summary>
        public event Action<Session> OnSessionRefreshed
        {
            add
            {
                // Same duplicate check; handlers run from OnNewSession after the new session is
                // stored and before the timer restarts.
                if (!currentSessionRefreshedHandler.GetInvocationList().Contains(value))
                {
                    currentSessionRefreshedHandler += value;
                }
            }
            remove
            {
                currentSessionRefreshedHandler -= value;
            }
        }

        /// <summary>
        ///     Event called when there is a problem with the current profile.
        /// </summary>
        public event Action<Error> OnCurrentProfileError
        {
            add
            {
                // OnNewSession raises this when the new session's ResponseError is
                // CurrentProfileDeleted or CurrentProfileReset, mapped to the matching ErrorType.
                if (!currentProfileHandler.GetInvocationList().Contains(value))
                {
                    currentProfileHandler += value;
                }
            }
            remove
            {
                currentProfileHandler -= value;
            }
        }

        /// <summary>
        ///     Event called when a ProfileCollection is received.
        /// </summary>
        public event Action<ProfileCollection> OnProfilesUpdate
        {
            add
            {
                // Raised by CreateProfile, GetProfileList and UpdateProfile with the new
                // collection, by OnNewSession when the session carries one, and by LogOff with an
                // empty collection.
                if (!profilesUpdateHandler.GetInvocationList().Contains(value))
                {
                    profilesUpdateHandler += value;
                }
            }
            remove
            {
                profilesUpdateHandler -= value;
            }
        }

        /// <summary>
        ///     True if the stored Session is valid.
        /// </summary>
        public bool IsSessionValid
        {
            get
            {
                // Delegates to the stored session; Awake, InjectSession and RefreshSession make
                // the same check before relying on the token.
                return Session.IsValid();
            }
        }

        /// <summary>
        ///     The session token.
        /// </summary>
        public string SessionToken
        {
            get
            {
                // The getter performs no validity or expiry check, so check IsSessionValid first
                // when the token must be usable.
                return Session.Token;
            }
        }

        public SessionManager(IUserPreference userPreference, ISystemTimeProvider timeProvider, IUIThreadQueue uiThread,
            IServerConfig serverConfig, IPhoenixLogger phoenixLogger, ISessionErrorManager sessionErrorManager,
            IWellelorCommunicator wellelorCommunicator, IErrorNotifier errorNotifier,
            SegmentUserMonitor segmentUserMonitor)
        {
            // userPreference is only used to build the Session, so it is checked here rather than
            // stored.
            if (userPreference == null) throw new ArgumentNullException(nameof(userPreference));

            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
            this.serverConfig = serverConfig ?? throw new ArgumentNullException(nameof(serverConfig));
            this.sessionErrorManager = sessionErrorManager ?? throw new ArgumentNullException(nameof(sessionErrorManager));
            this.phoenixLogger = phoenixLogger ?? throw new ArgumentNullException(nameof(phoenixLogger));
            this.segmentUserMonitor = segmentUserMonitor ?? throw new ArgumentNullException(nameof(segmentUserMonitor));
            // The delegate is created before Session is set; its constructor only stores this as
            // the session provider, so nothing reads Session until a request is queued.
            requestManager = new RequestManagerDelegate(this, uiThread, serverConfig, phoenixLogger, wellelorCommunicator, errorNotifier);
            // Assigning through the property copies startTimeStamp, still default(DateTime) here,
            // onto the new session; Retrieve is then called on it, so IsSessionValid and
            // SessionToken reflect what it retrieves before any call is made.
            Session = new Session(timeProvider, userPreference);
            Session.Retrieve();
        }
        /// <summary>
        /// Explicit IGetSession member exposing the stored session's SessionInfo without making the
        /// Session property public.
        /// </summary>
        MobileAPI.Model.SessionInfo IGetSession.SessionInfo => Session.SessionInfo;

        /// <summary>
        /// Private accessor for the current session; the setter stamps startTimeStamp onto each
        /// assigned value, so a new session inherits the start of the log-on or forced refresh that
        /// produced it. The value must not be null, because the setter dereferences it.
        /// </summary>
        Session Session
        {
            get
            {
                return session;
            }
            set
            {
                session = value;
                session.StartTimeStamp = startTimeStamp;
            }
        }
    
        /// <summary>
        /// Stops the last-event timer first so it cannot stamp or store the session during logoff.
        /// LogSessionEnd(true) clears the delegate's queues and reports the session end; OnAlways
        /// runs on success or failure, so the session is always invalidated, listeners get an empty
        /// ProfileCollection and OnSessionLogOff, and the result is fulfilled, never failed. When
        /// no end is reported (invalid session or an already reported token), the delegate's queues
        /// are left as they are.
        /// </summary>
        public virtual Promise<CyrodorVoid, Error> LogOff()
        {
            CancelTimer();
            Promise<CyrodorVoid, Error> result = new Promise<CyrodorVoid, Error>();
            LogSessionEnd(true).OnAlways += () =>
            {
                Session.Invalidate();
                profilesUpdateHandler(new ProfileCollection());
                sessionLogOffHandler();
                result.Fulfill(null);
            };
            return result;
        }


        /// <summary>
        /// The public refresh always uses the normal LoginRefresh; forceNewSession makes
        /// RefreshSession report the old session's end and request a new server session.
        /// </summary>
        public virtual Promise<Session, Error> RefreshSession(bool forceNewSession, string from)
        {
            return RefreshSession(forceNewSession, false, from);
        }

        /// <summary>
        ///     Confirms the agreements the user has to accept.
        /// </summary>
        /// <returns></returns>
        public Promise<Session, Error> ApproveAgreements()
        {
            // The answer is a Session; it is adopted through OnNewSession before ret is fulfilled,
            // so callers see the new state already stored.
            Promise<Session, Error> promise = ApproveAgreementsRequest();
            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.OnThen += newSession =>
            {
                OnNewSession(newSession, "ApproveAgreements");
                ret.Fulfill(newSession);
            };
            promise.OnOtherwise += ret.Fail;

            return ret;
        }

        /// <summary>
        ///     Notifies that the app has come back to foreground.
        /// </summary>
        public Promise<CyrodorVoid, Error> Awake()
        {
            Promise<CyrodorVoid, Error> ret = new Promise<CyrodorVoid, Error>();
            // With no valid session there is nothing to refresh and no timer starts. A valid
            // session idle for OLD_SESSION_DELAY or longer, for example backgrounded for 5
            // minutes, gets a forced new-session refresh whose OnNewSession restarts the timer; a
            // shorter gap just restarts the timer and keeps the same server session.
            if (Session.IsValid())
            {
                // Measured from the LastEventTimeStamp that Sleep stamped when the app went to
                // background.
                bool isExpired = OLD_SESSION_DELAY <= timeProvider.Now() - Session.LastEventTimeStamp;
                if (isExpired)
                {
                    Promise<Session, Error> promise = RefreshSession(true, false, "awake");
                    // A failed refresh fails the Awake promise with the refresh error, and only
                    // after OnRefreshSessionTokenError has finished, including any LogOff it
                    // started.
                    promise.OnThen += s => ret.Fulfill(null);
                    promise.OnOtherwise += ret.Fail;
                    return ret;
                }

                StartTimer();
            }

            ret.Fulfill(null);
            return ret;
        }

        /// <summary>
        ///     Create a logon with the given credentials.
        /// </summary>
        /// <param name="username">The user's email.</param>
        /// <param name="password">The user's password.</param>
        /// <param name="email">The user's email.</param>
        /// <returns></returns>
        public Promise<Session, Error> CreateLogOnUser(string username, string password, string email)
        {
            Promise<Session, Error> promise = new Promise<Session, Error>();

            // Shares PromiseUserPassLogOn with LogOnUser; this overload sends
            // LogOnUserPassCreateParameter, which carries the email alongside username and
            // password.
            PromiseUserPassLogOn(username, password, email, promise);

            return promise;
        }

        /// <summary>
        ///     Create a new profile, which reset the history and sets it as current.
        /// </summary>
        /// <returns></returns>
        public Promise<ProfileCollection, Error> CreateProfile()
        {
            // The server answers with a ProfileCollection rather than a Session, so the collection
            // is written onto the stored session directly and OnSessionRefreshed is not raised.
            Promise<ProfileCollection, Error> promise = CreateProfileRequest();
            Promise<ProfileCollection, Error> ret = new Promise<ProfileCollection, Error>();
            promise.OnThen += newProfileCollection =>
            {
                Session.ProfileCollection = newProfileCollection;
                profilesUpdateHandler(newProfileCollection);
                ret.Fulfill(newProfileCollection);
            };
            promise.OnOtherwise += error =>
            {
                // Failures go through HookProfileErrorPromise with a label naming the operation.
                HookProfileErrorPromise(ret, error, "Create Profile");
            };
            return ret;
        }

        /// <summary>
        ///     Deletes the profile represented by the given ProfileVersion.
        /// </summary>
        /// <param name="profileVersion">The profile to delete.</param>
        /// <returns></returns>
        public Promise<ProfileCollection, Error> DeleteProfile(ProfileVersion profileVersion)
        {
            // Delete answers with a whole Session; OnNewSession stores it, raises OnProfilesUpdate
            // and maps a CurrentProfileDeleted response error to OnCurrentProfileError.
            Promise<Session, Error> promise = DeleteProfileRequest(profileVersion);
            Promise<ProfileCollection, Error> ret = new Promise<ProfileCollection, Error>();

            promise.OnThen += newSession =>
            {
                OnNewSession(newSession, "DeleteProfileRequest");
                ret.Fulfill(newSession.ProfileCollection);
            };
            promise.OnOtherwise += error =>
            {
                HookProfileErrorPromise(ret, error, "Delete Profile");
            };
            return ret;
        }

        public void Dispose()
        {
            // Dispose(true) replaces every event subscriber with a no-op.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Marks the current session as expired if it holds the given token.
        /// </summary>
        /// <param name="token">The token to invalidate.</param>
        public void ExpireSession(string token)
        {
            // The token comparison keeps an InvalidSessionToken from a request sent with an older
            // token from expiring a session refreshed since then; RequestManagerDelegate calls
            // this with the failing request's token.
            if (Session.Token == token) Session.Expired();
        }

        /// <summary>
        ///      INTERNAL TEST ONLY! Please do not use.
        /// </summary>
        public void ExpireSessionForTest()
        {
            // Expires the stored session whatever its token, unlike ExpireSession.
            session.Expired();
        }

        /// <summary>
        ///     Gets the list of profile for the current user.
        /// </summary>
        /// <returns></returns>
        public Promise<ProfileCollection, Error> GetProfileList()
        {
            // Stores the returned collection on the current session and raises OnProfilesUpdate
            // before fulfilling; failures go straight to ret.Fail without HookProfileErrorPromise.
            Promise<ProfileCollection, Error> promise = GetProfileListRequest();
            Promise<ProfileCollection, Error> ret = new Promise<ProfileCollection, Error>();
            promise.OnThen += profileCollection =>
            {
                Session.ProfileCollection = profileCollection;
                profilesUpdateHandler(profileCollection);
                ret.Fulfill(profileCollection);
            };
            promise.OnOtherwise += ret.Fail;

            return ret;
        }

        /// <summary>
        /// Upgrades the anonymous account to an apple account.
        /// </summary>
        /// <param name="accessToken">The code given by apple.</param>
        /// <returns></returns>
        public Promise<GuestUpgradeAppleAnswer, Error> GuestUpgradeToApple(string accessToken)
        {
            // Sends the access token with the client's supported features and SIM carrier; the
            // answer type wraps the new Session.
            var request = new GuestUpgradeToAppleRequest
            {
                AccessToken = accessToken,
                SupportedFeatures = serverConfig.SupportedFeatures,
                MobileNetworkName = serverConfig.SimCarrier
            };
            Promise<DataModel, Error> galaxyPromise = requestManager.QueueRequest(request);

            Promise<GuestUpgradeAppleAnswer, Error> ret = new Promise<GuestUpgradeAppleAnswer, Error>();
            // Attached before the chain is set up, so when ret is fulfilled the answer's Session
            // is adopted through OnNewSession; failures reach the caller unchanged.
            ret.OnThen += answer =>
            {
                OnNewSession(answer.Session, "GuestUpgradeToApple");
            };

            galaxyPromise.ChainResultTo<GuestUpgradeAppleAnswer, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Upgrades the anonymous account to a facebook account.
        /// </summary>
        /// <param name="accessToken">The facebook access token.</param>
        /// <returns></returns>
        public Promise<GuestUpgradeFacebookAnswer, Error> GuestUpgradeToFacebook(string accessToken)
        {
            // Same flow as GuestUpgradeToApple, with GuestUpgradeFacebookAnswer carrying the new
            // Session.
            var request = new GuestUpgradeToFacebookRequest
            {
                AccessToken = accessToken,
                SupportedFeatures = serverConfig.SupportedFeatures,
                MobileNetworkName = serverConfig.SimCarrier
            };
            Promise<DataModel, Error> galaxyPromise = requestManager.QueueRequest(request);

            Promise<GuestUpgradeFacebookAnswer, Error> ret = new Promise<GuestUpgradeFacebookAnswer, Error>();
            ret.OnThen += answer =>
            {
                OnNewSession(answer.Session, "GuestUpgradeToFacebook");
            };

            galaxyPromise.ChainResultTo<GuestUpgradeFacebookAnswer, Error>(ret);

            return ret;
        }

        /// <summary>
        ///     Upgrades the account to a username/password.
        /// </summary>
        /// <param name="email"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public Promise<Session, Error> GuestUpgradeToUserPass(string email, string password)
        {
            // Here the answer converts directly to a Session, so HookSessionPromise adopts it
            // instead of an OnThen on an answer type.
            var request = new GuestUpgradeToUserPassRequest
            {
                UserName = email,
                Password = password,
                SupportedFeatures = serverConfig.SupportedFeatures,
                MobileNetworkName = serverConfig.SimCarrier
            };
            Promise<DataModel, Error> galaxyPromise = requestManager.QueueRequest(request);
            Promise<Session, Error> ret = new Promise<Session, Error>();
            galaxyPromise.ChainResultTo<Session, Error>(ret);

            return HookSessionPromise(ret, "GuestUpgradeToUserPass");
        }

        /// <summary>
        /// Called by RequestManagerDelegate.SendRequest for each session-dependent request to stamp
        /// a current token on it before sending.
        /// </summary>
        public Promise<BaseRequest, Error> InjectSession(BaseRequest request)
        {
            Promise<BaseRequest, Error> result = new Promise<BaseRequest, Error>();

            Promise<Session, Error> promise;
            // A refresh is needed when the session is invalid, expired, or will expire soon with
            // nextRefreshTime reached. An invalid session makes RefreshSession fail at once with
            // NoValidSession. Requests in the Session sequence ask for PriorityLoginRefresh
            // instead of LoginRefresh.
            if (!Session.IsValid() || Session.IsExpired() || ShouldRefreshSession())
            {
                promise = RefreshSession(false, request.SequentialType == SequentialType.Session,
                    "Inject Session for " + request.Path);
            }
            else
            {
                // Already current: a pre-fulfilled promise lets both branches share the OnThen and
                // OnOtherwise wiring below.
                promise = new Promise<Session, Error>();
                promise.Fulfill(Session);
            }

            promise.OnThen += answer =>
            {
                // PromiseRefreshSessionToken runs OnNewSession before fulfilling, so this token is
                // also the one now stored.
                request.Token = answer.Token;
                result.Fulfill(request);
            };

            //Failed path in contrast to new session, token is still usable because we are still valid.

            promise.OnOtherwise += error =>
            {
                //Whatever happens there's no way to communicate with the server.
                if (!Session.IsValid() || Session.IsExpired())
                {
                    // Invalid or expired: no usable token remains, so the queued request fails
                    // with the refresh error.
                    result.Fail(error);
                }
                else
                {
                    // Reached when a refresh triggered by ShouldRefreshSession failed: the session
                    // will expire soon but is still valid and unexpired, so the request goes out
                    // with the current token and nextRefreshTime holds the next attempt back by a
                    // minute.
                    request.Token = Session.Token;
                    result.Fulfill(request);
                }
            };

            return result;
        }

        /// <summary>
        /// Each Link* method queues one account-linking request and adopts the returned Session
        /// through HookSessionPromise, labelled with its name for the analytics logs.
        /// </summary>
        public Promise<Session, Error> LinkFreeMode()
        {
            Promise<Session, Error> promise = LinkAccountByFreeMode();
            return HookSessionPromise(promise, "LinkFreeMode");
        }

        public Promise<Session, Error> LinkAutoDetectedProvider(string providerId)
        {
            Promise<Session, Error> promise = LinkAccountByAutoDetectedProvider(providerId);

            return HookSessionPromise(promise, "LinkAutoDetectedProvider");
        }

        public Promise<Session, Error> LinkProviderPairingCode(string pairingCode)
        {
            Promise<Session, Error> promise = LinkAccountByPairingCodeRequest(pairingCode);

            return HookSessionPromise(promise, "LinkProviderPairingCode");
        }

        public Promise<Session, Error> LinkProviderSSO(string operatorId, string operatorToken)
        {
            Promise<Session, Error> promise = LinkAccountBySSORequest(operatorId, operatorToken);

            return HookSessionPromise(promise, "LinkProviderSSO");
        }

        public Promise<Session, Error> LinkProviderWatermark(string operatorId, string watermark)
        {
            Promise<Session, Error> promise = LinkAccountByWatermarkRequest(operatorId, watermark);

            return HookSessionPromise(promise, "LinkProviderWatermark");
        }

        /// <summary>
        /// Only sends the OAuth logout for the operator; it leaves the stored session alone and
        /// does not raise OnSessionLogOff.
        /// </summary>
        public Promise<CyrodorVoid, Error> LogOffOAuth(string operatorId)
        {
            Promise<CyrodorVoid, Error> ret = new Promise<CyrodorVoid, Error>();
            var request = new LogoutOAuth
            {
                OperatorId = operatorId
            };
            Promise<DataModel, Error> p = requestManager.QueueRequest(request);
            p.OnThen += model =>
            {
                ret.Fulfill(null);
            };
            p.OnOtherwise += ret.Fail;

            return ret;
        }

        /// <summary>
        /// LogOn* methods create the caller's promise first and let a Promise* helper stamp
        /// startTimeStamp, send the request and chain the result into it, so the new session's
        /// duration is measured from the moment the log-on started.
        /// </summary>
        public Promise<Session, Error> LogOnApple(string accessToken)
        {
            Promise<Session, Error> promise = new Promise<Session, Error>();

            PromiseLogOnApple(accessToken, promise);

            return promise;
        }

        public Promise<Session, Error> LogOnBusinessUsernamePassword(string username, string password)
        {
            Promise<Session, Error> promise = new Promise<Session, Error>();

            PromiseBusinessUsernamePasswordLogOn(username, password, promise);

            return promise;
        }

        /// <summary>
        ///     Executes a logon operation by providing an access token from Facebook.
        /// </summary>
        /// <param name="accessToken">The facebook access token.</param>
        /// <returns></returns>
        public Promise<Session, Error> LogOnFacebook(string accessToken)
        {
            Promise<Session, Error> promise = new Promise<Session, Error>();

            PromiseLogOnFacebook(accessToken, promise);

            return promise;
        }

        /// <summary>
        ///     Executes a logon operation by providing a guestID.
        /// </summary>
        /// <param name="guestID">The unique id of this guest account.</param>
        /// <returns></returns>
        public Promise<Session, Error> LogOnGuestMode(string guestID)
        {
            Promise<Session, Error> promise = new Promise<Session, Error>();

            PromiseGuestModeLogOn(guestID, promise);

            return promise;
        }

        /// <summary>
        ///     Executes a logon operation by providing a pin code.
        /// </summary>
        /// <param name="pinCode">The pin code.</param>
        /// <returns></returns>
        public Promise<Session, Error> LogOnPinCode(string pinCode)
        {
            Promise<Session, Error> promise = new Promise<Session, Error>();

            PromisePinCodeLogOn(pinCode, promise);

            return promise;
        }


        /// <summary>
        /// Logs in to Wellelor with a given username and password
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        public Promise<Session, Error> LogOnUser(string username, string password)
        {
            Promise<Session, Error> promise = new Promise<Session, Error>();

            PromiseUserPassLogOn(username, password, promise);

            return promise;
        }

        /// <summary>
        /// LogOnUserDeviceParameter carries no fields; InitializeLogOnRequest supplies DeviceId and
        /// the other client details.
        /// </summary>
        public Promise<Session, Error> LogOnUserDevice()
        {
            Promise<Session, Error> promise = new Promise<Session, Error>();

            PromiseUserDeviceLogOn(promise);

            return promise;
        }

        public void MakeSessionGarbage()
        {
            // Overwrites the stored token with a fixed literal without validating or storing the
            // session; while retries remain, an InvalidSessionToken for a request carrying it
            // leads the delegate to call ExpireSession, because the token still matches.
            session.Token = "Test token just ignore it in the logs";
        }

        public Promise<ProfileCollection, Error> ResetProfile(ProfileVersion profileVersion)
        {
            // profileVersion?.ProfileId only guards the log label; a null profileVersion is still
            // sent in the request.
            return HookProfileCollectionPromise(ResetProfileRequest(profileVersion), "reset profile " + profileVersion?.ProfileId);
        }

        /// <summary>
        ///     Sets the current profile to null.
        /// </summary>
        /// <returns></returns>
        public Promise<ProfileCollection, Error> SelectPermanentProfile()
        {
            // Same request as the overload below with ProfileVersion left null; the Session answer
            // is handled by HookProfileCollectionPromise.
            return HookProfileCollectionPromise(SelectPermanentProfileRequest(null), "Select permanent profile");
        }

        /// <summary>
        ///     Sets the current profile to the profile represent by the given profile version.
        /// </summary>
        /// <param name="profileVersion">The profile to set as current.</param>
        /// <returns></returns>
        public Promise<ProfileCollection, Error> SelectPermanentProfile(ProfileVersion profileVersion)
        {
            return HookProfileCollectionPromise(SelectPermanentProfileRequest(profileVersion), "select permanent profile with version");
        }

        /// <summary>
        ///     Sets the current profile to the profile represent by the given profile version.
        /// </summary>
        /// <param name="profileVersion">The profile to set as current.</param>
        /// <returns></returns>
        public Promise<ProfileCollection, Error> SelectProfile(ProfileVersion profileVersion)
        {
            // Uses SwitchProfile rather than SelectPermanentProfile; both answers are Sessions
            // turned into their ProfileCollection after OnNewSession.
            return HookProfileCollectionPromise(SwitchProfileRequest(profileVersion), "Select profile with version");
        }

        public Promise<Session, Error> SendMarketingPreferences(IEnumerable<MailingListInfo> infos)
        {
            Promise<Session, Error> promise = SendMarketingPreferencesRequest(infos);
            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.OnThen += newSession =>
            {
                // The marketing answer is a full Session, adopted before the caller's promise is
                // fulfilled.
                OnNewSession(newSession, "SendMarketingPreferences");
                ret.Fulfill(newSession);
            };
            promise.OnOtherwise += ret.Fail;

            return ret;
        }

        /// <summary>
        ///     Notifies that the app has gone to background.
        /// </summary>
        public void Sleep()
        {
            // Stops the minute loop and stamps LastEventTimeStamp one last time; Awake and
            // RefreshSession later compare it with now to decide whether the server session is
            // old.
            CancelTimer();
            UpdateLastEvent();
        }

        public Promise<Session, Error> StartGracePeriod(string operatorId)
        {
            // Stamped before the request so the session returned for the grace period gets this as
            // its StartTimeStamp.
            startTimeStamp = timeProvider.Now();
            Promise<Session, Error> promise = StartGracePeriodPromise(operatorId);

            return HookSessionPromise(promise, "StartGracePeriod");
        }
        
        public Promise<Session, Error> StartCyrodorTrial()
        {
            // Unlike StartGracePeriod, startTimeStamp is left unchanged, so the trial's session
            // keeps the current start time.
            Promise<Session, Error> promise = StartCyrodorTrialPromise();

            return HookSessionPromise(promise, "StartCyrodorTrial");
        }

        public Promise<ProfileCollection, Error> UpdateProfile(ProfileVersion profileVersion, string name)
        {
            // The three overloads funnel into UpdateProfileImpl; the settings-only overload sends
            // an empty name, the name-only one null settings.
            return UpdateProfileImpl(profileVersion, name);
        }

        public Promise<ProfileCollection, Error> UpdateProfile(ProfileVersion profileVersion, IDictionary<string, string> userSettings)
        {
            return UpdateProfileImpl(profileVersion, "", userSettings);
        }

        public Promise<ProfileCollection, Error> UpdateProfile(ProfileVersion profileVersion, string name, IDictionary<string, string> userSettings)
        {
            return UpdateProfileImpl(profileVersion, name, userSettings);
        }

        public Promise<Session, Error> ValidateReceipt(StoreSubscriptionParameter storeSubscriptionParameter)
        {
            // Receipt validation answers with a Session, adopted through OnNewSession before the
            // caller's promise is fulfilled.
            Promise<Session, Error> promise = ValidateReceiptRequest(storeSubscriptionParameter);
            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.OnThen += newSession =>
            {
                OnNewSession(newSession, "ValidateReceipt");
                ret.Fulfill(newSession);
            };
            promise.OnOtherwise += ret.Fail;
            return ret;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Handlers are replaced with no-ops rather than null, so a later raise still works and
            // former subscribers are no longer referenced.
            if (disposing)
            {
                currentProfileHandler = _ => { };
                currentSessionRefreshedHandler = _ => { };
                profilesUpdateHandler = _ => { };
                sessionLogOffHandler = () => { };
            }
        }

        private Promise<Session, Error> AppleLogOn(string accessToken)
        {
            // RetryType.None means IsRetryableError never retries this log-on on HTTP failure,
            // timeout, DynamoDbLowThroughput or unknown errors; the other log-ons keep LogOn's
            // default RetryType.
            var request = new LogOn
            {
                LogOnParameter = new LogOnAppleParameter
                {
                    AuthorizationCode = accessToken
                },
                RetryType = RetryType.None
            };
            return InitializeLogOnRequest(request);
        }

        private Promise<Session, Error> ApproveAgreementsRequest()
        {
            var request = new ApproveAgreements();

            // The private request helpers share this shape: queue the request, then let
            // ChainResultTo convert the DataModel answer into the typed promise the public method
            // consumes.
            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.ChainResultTo<Session, Error>(ret);

            return ret;
        }

        private void CancelTimer()
        {
            // Removes a pending OnTimerFinished callback from the UI queue so at most one
            // last-event loop runs.
            uiThread.Cancel(OnTimerFinished);
        }

        private Promise<Session, Error> CreateBusinessUsernamePasswordLogOn(string username, string password)
        {
            var request = new LogOn
            {
                LogOnParameter = new LogOnBusinessUsernamePasswordParameter
                {
                    Username = username,
                    Password = password
                }
            };
            return InitializeLogOnRequest(request);
        }

        private Promise<Session, Error> CreateGuestModeLogOn(string uniqueGuestID)
        {
            var request = new LogOn
            {
                LogOnParameter = new LogOnGuestModeParameter
                {
                    UniqueGuestID = uniqueGuestID
                }
            };
            return InitializeLogOnRequest(request);
        }

        private Promise<Session, Error> CreatePinCodeLogOn(string pinCode)
        {
            var request = new LogOn
            {
                LogOnParameter = new LogOnPinCodeParameter
                {
                    PinCode = pinCode
                }
            };
            return InitializeLogOnRequest(request);
        }

        private Promise<ProfileCollection, Error> CreateProfileRequest()
        {
            var request = new CreateProfile();

            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<ProfileCollection, Error> ret = new Promise<ProfileCollection, Error>();
            promise.ChainResultTo<ProfileCollection, Error>(ret);

            return ret;
        }

        private Promise<Session, Error> CreateUserDeviceLogOn()
        {
            var request = new LogOn
            {
                LogOnParameter = new LogOnUserDeviceParameter()
            };
            return InitializeLogOnRequest(request);
        }

        private Promise<Session, Error> CreateUserPassLogOn(string username, string password, string email)
        {
            var request = new LogOn
            {
                LogOnParameter = new LogOnUserPassCreateParameter
                {
                    Email = email,
                    Username = username,
                    Password = password
                }
            };

            return InitializeLogOnRequest(request);
        }

        private Promise<Session, Error> DeleteProfileRequest(ProfileVersion profileVersion)
        {
            var request = new DeleteProfile
            {
                ProfileVersion = profileVersion
            };
            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.ChainResultTo<Session, Error>(ret);

            return ret;
        }

        private Promise<Session, Error> FacebookLogOn(string accessToken)
        {
            var request = new LogOn
            {
                LogOnParameter = new LogOnFacebookParameter
                {
                    AccessToken = accessToken
                }
            };

            return InitializeLogOnRequest(request);
        }

        private Promise<ProfileCollection, Error> GetProfileListRequest()
        {
            var request = new GetProfileList();
            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<ProfileCollection, Error> ret = new Promise<ProfileCollection, Error>();
            promise.ChainResultTo<ProfileCollection, Error>(ret);

            return ret;
        }

        private Promise<ProfileCollection, Error> HookProfileCollectionPromise(
            Promise<Session, Error> profileSessionPromise, string from)
        {
            // Used by ResetProfile and the select calls, whose answers are Sessions: the session
            // is adopted first, which also raises OnProfilesUpdate, then ret is fulfilled with its
            // ProfileCollection, which may be null.
            Promise<ProfileCollection, Error> ret = new Promise<ProfileCollection, Error>();
            profileSessionPromise.OnThen += newSession =>
            {
                OnNewSession(newSession, "HookProfileCollectionPromise: " + from);
                ret.Fulfill(newSession.ProfileCollection);
            };
            profileSessionPromise.OnOtherwise += error =>
            {
                HookProfileErrorPromise(ret, error, from);
            };

            return ret;
        }

        private Promise<Session, Error> HookSessionPromise(Promise<Session, Error> sessionPromise,
            string from)
        {
            // Adopts a successful Session through OnNewSession before fulfilling ret, so the
            // caller's handlers see it already stored; errors pass through unchanged.
            Promise<Session, Error> ret = new Promise<Session, Error>();
            sessionPromise.OnThen += newSession =>
            {
                OnNewSession(newSession, "HookSessionPromise " + from);
                ret.Fulfill(newSession);
            };
            sessionPromise.OnOtherwise += ret.Fail;

            return ret;
        }

        private Promise<Session, Error> InitializeLogOnRequest(LogOn request)
        {
            // Common last step of every log-on builder: copies platform, product, app, language,
            // device, features, carrier and IP from serverConfig and stamps ClientTime from
            // timeProvider before queueing.
            request.Platform = serverConfig.Platform;
            request.Product = serverConfig.Product;
            request.ClientTime = timeProvider.Now();
            request.ClientApp = serverConfig.ClientApp;
            request.Language = serverConfig.Language;
            request.DeviceId = serverConfig.DeviceId;
            request.SupportedFeatures = serverConfig.SupportedFeatures;
            request.MobileNetworkName = serverConfig.SimCarrier;
            request.ClientIP = serverConfig.IpAddress;

            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.ChainResultTo<Session, Error>(ret);
            return ret;
        }

        private Promise<Session, Error> LinkAccountByFreeMode()
        {
            var request = new LinkAccountByFreeModeRequest
            {
                SupportedFeatures = serverConfig.SupportedFeatures
            };
            Promise<DataModel, Error> p = requestManager.QueueRequest(request);
            Promise<Session, Error> ret = new Promise<Session, Error>();
            p.ChainResultTo<Session, Error>(ret);

            return ret;
        }

        private Promise<Session, Error> LinkAccountByPairingCodeRequest(string pairingCode)
        {
            var request = new LinkAccountByPairingCode
            {
                PairingCode = pairingCode,
                SupportedFeatures = serverConfig.SupportedFeatures
            };
            Promise<DataModel, Error> p = requestManager.QueueRequest(request);
            Promise<Session, Error> ret = new Promise<Session, Error>();
            p.ChainResultTo<Session, Error>(ret);

            return ret;
        }

        private Promise<Session, Error> LinkAccountByAutoDetectedProvider(string providerId)
        {
            var request = new LinkAccountByAutoDetection
            {
                OperatorId = providerId,
                SupportedFeatures = serverConfig.SupportedFeatures
            };
            Promise<DataModel, Error> p = requestManager.QueueRequest(request);
            Promise<Session, Error> ret = new Promise<Session, Error>();
            p.ChainResultTo<Session, Error>(ret);

            return ret;
        }

        private Promise<Session, Error> LinkAccountBySSORequest(string operatorId, string operatorToken)
        {
            var request = new LinkAccountBySSO
            {
                OperatorId = operatorId,
                OperatorToken = operatorToken,
                SupportedFeatures = serverConfig.SupportedFeatures
            };
            Promise<DataModel, Error> p = requestManager.QueueRequest(request);
            Promise<Session, Error> ret = new Promise<Session, Error>();
            p.ChainResultTo<Session, Error>(ret);

            return ret;
        }

        private Promise<Session, Error> LinkAccountByWatermarkRequest(string operatorId, string watermark)
        {
            var request = new LinkAccountByWatermark
            {
                Operator = operatorId,
                Watermark = watermark,
                SupportedFeatures = serverConfig.SupportedFeatures
            };
            Promise<DataModel, Error> p = requestManager.QueueRequest(request);
            Promise<Session, Error> ret = new Promise<Session, Error>();
            p.ChainResultTo<Session, Error>(ret);

            return ret;
        }
        /// <summary>
        ///     Executes a session logoff on the current token.
        /// </summary>
        private Promise<CyrodorVoid, Error> LogSessionEnd(bool fromLogOff)
        {
            // Set when ret will be completed by a queued request; otherwise ret is fulfilled at
            // once, so callers waiting on OnAlways never stall.
            var nodelayed = false;
            Promise<CyrodorVoid, Error> ret = new Promise<CyrodorVoid, Error>();
            // A call without a valid session, or for a token already reported, sends nothing.
            if (Session.IsValid() && !Equals(Session.Token, lastSessionEndToken))
            {
                DateTime lastEventTimeStamp = Session.LastEventTimeStamp;
                // This local hides the startTimeStamp field; start times before EPOCH_TIME_ZERO,
                // such as a default DateTime, are clamped to it before the duration is computed.
                DateTime startTimeStamp = DateTime.Compare(Session.StartTimeStamp, CommunicationConstants.EPOCH_TIME_ZERO) < 0 ? CommunicationConstants.EPOCH_TIME_ZERO : Session.StartTimeStamp;
                // Example: start at minute 0 and last event at minute 25 give a 25-minute
                // duration; a last event before the start gives a negative span and nothing is
                // sent.
                TimeSpan lastSessionDuration = lastEventTimeStamp - startTimeStamp;
                DateTime now = timeProvider.Now();
                if (TimeSpan.Zero <= lastSessionDuration)
                {
                    lastSessionEndToken = Session.Token;
                    var request = new LogSessionEnd
                    {
                        Token = Session.Token,
                        Duration = lastSessionDuration
                    };
                    // Example: now at minute 30 and last event at minute 25 give 5 >= 2, so the
                    // report also carries the current and event times; with both at minute 25 they
                    // stay unset.
                    bool isExpired = OLD_SESSION_DELAY <= now - lastEventTimeStamp;
                    if (isExpired)
                    {
                        request.CurrentTime = now;
                        request.EventTime = lastEventTimeStamp;
                    }

                    if (fromLogOff)
                    {
                        // Only logoff clears the delegate's queues, exclusive promises and
                        // generation, and it does so before queueing the report, so the report
                        // sits on fresh heads and its answer matches the new sessionId.
                        requestManager.LogOffSession();
                    }

                    Promise<DataModel, Error> promise = requestManager.QueueRequest(request);
                    promise.OnThen += model => { ret.Fulfill(null); };
                    promise.OnOtherwise += ret.Fail;
                    nodelayed = true;
                }
            }

            if (!nodelayed)
            {
                ret.Fulfill(null);
            }
            return ret;
        }

        private void OnNewSession(Session newSession, string from)
        {
            // The setter copies startTimeStamp onto newSession, so newSession must not be null
            // even though the analytics checks below use null-conditional access.
            Session = newSession;
            phoenixLogger.SetSessionInfo(Session.SessionInfo);

            try
            {
                // A failure here is logged and swallowed so the rest of the session update still
                // runs.
                segmentUserMonitor.SetSession(Session);
            }
            catch (Exception ex)
            {
                phoenixLogger.Log(new LogBadIdentify { Info = ex.Message, Stack = ex.StackTrace, Message = "Crash while saving user Identity" });
            }

            // These checks only log; a missing or empty AnalyticsData does not stop the session
            // from being adopted.
            if (newSession?.AnalyticsData == null)
            {
                phoenixLogger.Log(new LogBadAnalyticData { From = from, Message = "AnalyticsData is NULL" });
            }
            else if (newSession?.AnalyticsData?.AnalyticsItems?.Count == 0)
            {
                phoenixLogger.Log(new LogBadAnalyticData { From = from, Message = "AnalyticsData is Empty" });
            }
            currentSessionRefreshedHandler(Session);
            // Restarting the timer also stamps LastEventTimeStamp and calls Store on the new
            // session.
            StartTimer();

            if (newSession.ProfileCollection != null)
            {
                profilesUpdateHandler(newSession.ProfileCollection);
            }

            // Only these two ResponseError values raise OnCurrentProfileError; any other value is
            // ignored here.
            switch (newSession.ResponseError)
            {
                case ResponseError.CurrentProfileDeleted:
                    currentProfileHandler(new Error {ErrorType = ErrorType.CurrentProfileIdWasDeleted});
                    break;
                case ResponseError.CurrentProfileReset:
                    currentProfileHandler(new Error {ErrorType = ErrorType.CurrentProfileIdWasReset});
                    break;
            }
        }

        private Promise<CyrodorVoid, Error> OnRefreshSessionTokenError(Error error, string from)
        {
            // The error manager hears every refresh failure, including those that keep the
            // session.
            sessionErrorManager.NotifySessionError(error);

            Promise<CyrodorVoid, Error> ret = null;
            // The listed types leave the stored session in place; any other type is logged with
            // its correlation id and logs the user off. Either way the returned promise completes,
            // already fulfilled when nothing is done.
            switch (error.ErrorType)
            {
                case ErrorType.UnendingProfileDeleted:
                case ErrorType.UnendingProfileReset:
                case ErrorType.WellelorMarkedForDeletion:
                case ErrorType.WellelorProfilesMarkedForDeletion:
                case ErrorType.WellelorAccountMarkedForDeletion:
                case ErrorType.DynamoDbLowThroughput:
                case ErrorType.Maintenance:
                case ErrorType.NetworkUnavailable:
                    break;
                default:
                    string correlationId = error.LogErrorInfo?.CorrelationID;
                    string info = error.LogErrorInfo?.Info;
                    phoenixLogger.Log(new LogRefreshError
                    {
                        CorrelationID = correlationId,
                        Message = $"Refresh failed with Error:{error.ErrorType}",
                        Info = info,
                        From = from
                    });
                    ret = LogOff();
                    break;
            }

            if (ret == null)
            {
                ret = new Promise<CyrodorVoid, Error>();
                ret.Fulfill(null);
            }

            return ret;
        }

        private void OnTimerFinished()
        {
            UpdateLastEvent();
            // Re-posts itself, so once started the loop runs every LAST_EVENT_UPDATE_RATE_MS until
            // CancelTimer removes the pending callback.
            uiThread.PostDelayed(OnTimerFinished, LAST_EVENT_UPDATE_RATE_MS);
        }

        private void PromiseBusinessUsernamePasswordLogOn(string username, string password, Promise<Session, Error> promise)
        {
            // Each Promise* log-on helper stamps startTimeStamp before queueing so the Session
            // setter gives the returned session this start time.
            startTimeStamp = timeProvider.Now();
            Promise<Session, Error> userPassLogOnOperation =
                CreateBusinessUsernamePasswordLogOn(username, password);
            HookSessionPromise(userPassLogOnOperation, "BusinessUsernamePasswordLogOn")
                .ChainResultTo<Session, Error>(promise);
        }

        private void PromiseGuestModeLogOn(
            string uniqueGuestID,
            Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            Promise<Session, Error> facebookLogOnOperation = CreateGuestModeLogOn(uniqueGuestID);
            HookSessionPromise(facebookLogOnOperation, "GuestModeLogOn").ChainResultTo<Session, Error>(promise);
        }

        private void PromiseLogOnApple(string accessToken, Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            Promise<Session, Error> logOnOperation = AppleLogOn(accessToken);
            // The Apple and Facebook helpers adopt the session with their own OnThen handler and
            // chain the raw result, instead of going through HookSessionPromise.
            logOnOperation.OnThen += newSession => { OnNewSession(newSession, "LogOnApple"); };
            logOnOperation.ChainResultTo<Session, Error>(promise);
        }

        private void PromiseLogOnFacebook(string accessToken, Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            Promise<Session, Error> logOnOperation = FacebookLogOn(accessToken);
            logOnOperation.OnThen += newSession => { OnNewSession(newSession, "LogOnFacebook"); };
            logOnOperation.ChainResultTo<Session, Error>(promise);
        }

        private void PromisePinCodeLogOn(string pinCode, Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            Promise<Session, Error> userPassLogOnOperation =
                CreatePinCodeLogOn(pinCode);
            HookSessionPromise(userPassLogOnOperation, "PinCodeLogOn").ChainResultTo<Session, Error>(promise);
        }

        private void PromiseRefreshSessionToken(bool usePriotaryCall, bool isNewSession, Promise<Session, Error> promise, string from)
        {
            // isNewSession is true only on the path where RefreshSession has first reported the
            // old session's end.
            Promise<Session, Error> p = RefreshSessionToken(isNewSession, usePriotaryCall);
            p.OnThen += newSession =>
            {
                OnNewSession(newSession, "refresh from " + from);
                // Both outcomes push nextRefreshTime a minute ahead, throttling the expire-soon
                // refresh in InjectSession; invalid or expired sessions are refreshed regardless.
                nextRefreshTime = timeProvider.Now().AddMinutes(EXPIRE_SOON_REFRESH_DELAY_IN_MINUTES);
                promise.Fulfill(newSession);
            };

            p.OnOtherwise += error =>
            {
                nextRefreshTime = timeProvider.Now().AddMinutes(EXPIRE_SOON_REFRESH_DELAY_IN_MINUTES);
                // The caller's promise fails only after error handling completes, including any
                // LogOff, so its handlers see the post-logoff state.
                OnRefreshSessionTokenError(error, from).OnAlways += () =>
                {
                    promise.Fail(error);
                };
            };
        }

        private void PromiseUserDeviceLogOn(Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            Promise<Session, Error> userDeviceLogOnOperation = CreateUserDeviceLogOn();
            HookSessionPromise(userDeviceLogOnOperation, "CreateUserDeviceLogOn").ChainResultTo<Session, Error>(promise);
        }

        private void PromiseUserPassLogOn(string username, string password, Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            Promise<Session, Error> userPassLogOnOperation =
                UserPassLogOn(username, password);
            HookSessionPromise(userPassLogOnOperation, "UserPassLogOn").ChainResultTo<Session, Error>(promise);
        }
        private void PromiseUserPassLogOn(string username, string password, string email, Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            Promise<Session, Error> userPassLogOnOperation =
                CreateUserPassLogOn(username, password, email);
            HookSessionPromise(userPassLogOnOperation, "UserPassLogOn with email").ChainResultTo<Session, Error>(promise);
        }

        private Promise<Session, Error> RefreshSession(bool forceNewSession, bool usePriotaryCall, string from)
        {
            Promise<Session, Error> ret = new Promise<Session, Error>();

            // No valid session: fail immediately with NoValidSession and send nothing.
            if (!Session.IsValid())
            {
                ret.Fail(new Error { ErrorType = ErrorType.NoValidSession, Message = "There's no session to refresh" });
                return ret;
            }

            // Example: last event at minute 0 and now at minute 2 give 2 <= 2, so the session is
            // old and a new server session is requested.
            bool isExpired = OLD_SESSION_DELAY <= timeProvider.Now() - Session.LastEventTimeStamp;

            // If we are going to log a new session, we need to log the session end for the previous one, and then restart the timer.
            if (forceNewSession || isExpired)
            {
                // After the old session's end is reported or skipped, startTimeStamp is reset so
                // OnNewSession gives the new session this start, and UpdateLastEvent stamps now so
                // the next check does not see it as old. OnAlways means a failed report still
                // continues with the refresh.
                LogSessionEnd(false).OnAlways += () =>
                {
                    startTimeStamp = timeProvider.Now();
                    UpdateLastEvent();
                    PromiseRefreshSessionToken(usePriotaryCall, true, ret, from);
                };
            }
            else
            {
                PromiseRefreshSessionToken(usePriotaryCall, false, ret, from);
            }

            return ret;
        }

        private Promise<Session, Error> RefreshSessionToken(bool newSession, bool usePriotaryCall)
        {
            Promise<Session, Error> ret = new Promise<Session, Error>();
            // Both request types take the fields set below: OldToken names the session being
            // refreshed and NewSession carries the caller's flag.
            var request = usePriotaryCall ? new PriorityLoginRefresh() : new LoginRefresh();
            request.OldToken = Session.Token;
            request.Language = serverConfig.Language;
            request.NewSession = newSession;
            request.ClientTime = timeProvider.Now();
            request.SupportedFeatures = serverConfig.SupportedFeatures;
            request.MobileNetworkName = serverConfig.SimCarrier;
            request.ClientIP = serverConfig.IpAddress;

            Promise<DataModel, Error> p = requestManager.QueueRequest(request);
            p.ChainResultTo<Session, Error>(ret);

            return ret;
        }

        private Promise<Session, Error> ResetProfileRequest(ProfileVersion profileVersion)
        {
            var request = new ResetProfile
            {
                ProfileVersion = profileVersion
            };
            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.ChainResultTo<Session, Error>(ret);

            return ret;
        }

        private Promise<Session, Error> SelectPermanentProfileRequest(ProfileVersion profileVersion)
        {
            var request = new SelectPermanentProfile
            {
                ProfileVersion = profileVersion
            };
            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.ChainResultTo<Session, Error>(ret);

            return ret;
        }

        private Promise<Session, Error> SendMarketingPreferencesRequest(IEnumerable<MailingListInfo> infos)
        {
            var request = new SendMarketingCommunicationPreferences
            {
                MailingListInfos = infos
            };
            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.ChainResultTo<Session, Error>(ret);

            return ret;
        }

        private bool ShouldRefreshSession()
        {
            // Example: session expiring soon with the last attempt 30 seconds ago leaves
            // nextRefreshTime 30 seconds away, so this returns false; a minute after the attempt
            // it returns true.
            return Session.WillExpireSoon() && nextRefreshTime <= timeProvider.Now();
        }

        private Promise<Session, Error> StartGracePeriodPromise(string operatorId)
        {
            var request = new StartGracePeriod
            {
                Operator = operatorId
            };
            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.ChainResultTo<Session, Error>(ret);
            return ret;
        }

        private Promise<Session, Error> StartCyrodorTrialPromise()
        {
            var request = new StartCyrodorTrial
            {
                ClientTime = DateTime.Now
            };
            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.ChainResultTo<Session, Error>(ret);
            return ret;
        }

        private void StartTimer()
        {
            // Cancelling first keeps a single pending callback although OnNewSession and Awake
            // both call this; the immediate UpdateLastEvent stamps the restart moment.
            CancelTimer();
            uiThread.PostDelayed(OnTimerFinished, LAST_EVENT_UPDATE_RATE_MS);
            UpdateLastEvent();
        }

        private Promise<Session, Error> SwitchProfileRequest(ProfileVersion profileVersion)
        {
            var request = new SwitchProfile
            {
                ProfileVersion = profileVersion
            };
            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.ChainResultTo<Session, Error>(ret);

            return ret;
        }

        /// <summary>
        ///     Updates the session last event time stamp.
        /// </summary>
        private void UpdateLastEvent()
        {
            // Each stamp is followed by Store, so the stored session carries the latest activity
            // time used by Awake, RefreshSession and LogSessionEnd.
            Session.LastEventTimeStamp = timeProvider.Now();
            Session.Store();
        }

        private Promise<ProfileCollection, Error> UpdateProfileImpl(ProfileVersion profileVersion, string name, IDictionary<string, string> userSettings = null)
        {
            Promise<UserProfile, Error> promise = UpdateProfileRequest(profileVersion, name, userSettings);
            Promise<ProfileCollection, Error> ret = new Promise<ProfileCollection, Error>();
            promise.OnThen += newProfile =>
            {
                // The update returns only the changed UserProfile, so it replaces the old entry at
                // the same index, keeping the order. The profile must already be in the stored
                // collection: First throws InvalidOperationException when no ProfileId matches.
                ProfileCollection profileCollection = Session.ProfileCollection;
                UserProfile toRemove =
                    profileCollection.Profiles.First(
                        profile => newProfile.ProfileVersion.ProfileId == profile.ProfileVersion.ProfileId);
                int index = profileCollection.Profiles.IndexOf(toRemove);
                profileCollection.Profiles.RemoveAt(index);
                profileCollection.Profiles.Insert(index, newProfile);
                profilesUpdateHandler(profileCollection);
                ret.Fulfill(profileCollection);
            };
            promise.OnOtherwise += error =>
            {
                HookProfileErrorPromise(ret, error, "Update profile");
            };

            return ret;
        }

        private Promise<UserProfile, Error> UpdateProfileRequest(ProfileVersion profileVersion, string name = null, IDictionary<string, string> userSettings = null)
        {
            var request = new UpdateProfile
            {
                ProfileVersion = profileVersion,
                Name = name,
                UserSettings = userSettings
            };

            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<UserProfile, Error> ret = new Promise<UserProfile, Error>();
            promise.ChainResultTo<UserProfile, Error>(ret);

            return ret;
        }
        private Promise<Session, Error> UserPassLogOn(string username, string password)
        {
            var request = new LogOn
            {
                LogOnParameter = new LogOnUserPassParameter
                {
                    Username = username,
                    Password = password
                }
            };
            return InitializeLogOnRequest(request);
        }

        private Promise<Session, Error> ValidateReceiptRequest(StoreSubscriptionParameter storeSubscriptionParameter)
        {
            var request = new CreateStoreSubscription
            {
                StoreSubscriptionParameter = storeSubscriptionParameter
            };

            Promise<DataModel, Error> promise = requestManager.QueueRequest(request);

            Promise<Session, Error> ret = new Promise<Session, Error>();
            promise.ChainResultTo<Session, Error>(ret);

            return ret;
        }

        /// <summary>
        /// The IRequestManager members forward to the delegate, so outside callers share its
        /// queues, exclusivity and logoff state.
        /// </summary>
        void IRequestManager.CancelSequence(SequentialType type)
        {
            requestManager.CancelSequence(type);
        }

        void IRequestManager.LogOffSession()
        {
            requestManager.LogOffSession();
        }

        Promise<DataModel, Error> IRequestManager.QueueRequest(BaseRequest request)
        {
            return requestManager.QueueRequest(request);
        }

        /// <summary>
        /// Subscribers are added to the delegate's event, which fires from LogOffSession, separate
        /// from this class's own OnSessionLogOff.
        /// </summary>
        event EventHandler IRequestManager.OnSessionLogOff
        {
            add
            {
                requestManager.OnSessionLogOff += value;
            }
            remove
            {
                requestManager.OnSessionLogOff -= value;
            }
        }

        /// <summary>
        /// Orders and deduplicates requests before they reach wellelorCommunicator: each request
        /// waits on the last queued request of its SequentialType, shares an in-flight promise with
        /// requests of the same Exclusivity, gets its token from the session provider, and is
        /// retried with backoff on retryable errors.
        /// </summary>
        private class RequestManagerDelegate : IRequestManager
        {
            /// <summary>
            /// At most one in-flight promise per Exclusivity value; QueueRequest returns it to
            /// later callers instead of sending again.
            /// </summary>
            private readonly IDictionary<Exclusivity, Promise<DataModel, Error>> exclusivePromises = new Dictionary<Exclusivity, Promise<DataModel, Error>>();
            private readonly IWellelorCommunicator wellelorCommunicator;
            private readonly IErrorNotifier errorNotifier;
            private readonly IPhoenixLogger phoenixLogger;
            private readonly IServerConfig serverConfig;
            /// <summary>
            /// One Pair per SequentialType; QueueRequest indexes it for every request, so each type
            /// must have an entry.
            /// </summary>
            private readonly IDictionary<SequentialType, Pair> sequentialPromises = new Dictionary<SequentialType, Pair>();
            private readonly ISessionProvider sessionProvider;
            private readonly IUIThreadQueue uiThread;
            private EventHandler onSessionLogOff = delegate { };
            /// <summary>
            /// Generation counter bumped by LogOffSession; SendRequest compares it before and after
            /// the network call and cancels results that arrive after a logoff.
            /// </summary>
            private int sessionId = 1;

            public RequestManagerDelegate(ISessionProvider sessionProvider, IUIThreadQueue uiThread,
                IServerConfig serverConfig, IPhoenixLogger phoenixLogger,
                IWellelorCommunicator wellelorCommunicator, IErrorNotifier errorNotifier)
            {
                this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
                this.sessionProvider = sessionProvider ?? throw new ArgumentNullException(nameof(sessionProvider));
                this.serverConfig = serverConfig ?? throw new ArgumentNullException(nameof(serverConfig));
                this.phoenixLogger = phoenixLogger ?? throw new ArgumentNullException(nameof(phoenixLogger));
                this.wellelorCommunicator = wellelorCommunicator ?? throw new ArgumentNullException(nameof(wellelorCommunicator));
                this.errorNotifier = errorNotifier ?? throw new ArgumentNullException(nameof(errorNotifier));

                // Creates a fulfilled head for each index below the enum's declared-field count,
                // which assumes SequentialType values run from zero without gaps.
                int sequentialCount = typeof(SequentialType).GetTypeInfo().DeclaredFields.Count();
                for (var i = 0; i < sequentialCount; i++)
                {
                    CreateNewHead((SequentialType)i);
                }
            }

            public event EventHandler OnSessionLogOff
            {
                add
                {
                    // Duplicate-checking add, as on the outer class; the field starts as an empty
                    // delegate so it is never null.
                    if (!onSessionLogOff.GetInvocationList().Contains(value))
                    {
                        onSessionLogOff += value;
                    }
                }
                remove
                {
                    onSessionLogOff -= value;
                }
            }

            public void CancelSequence(SequentialType type)
            {
                // Only the request currently being sent is cancelled; a fresh fulfilled head then
                // replaces both Head and Tail, so new requests start a new chain instead of
                // waiting on the old one.
                Promise<DataModel, Error> promise = sequentialPromises[type].Head;
                if (!promise.IsResolved())
                {
                    promise.Cancel();
                }

                CreateNewHead(type);
            }

            public void LogOffSession()
            {
                int sequentialCount = typeof(SequentialType).GetTypeInfo().DeclaredFields.Count();
                for (var i = 0; i < sequentialCount; i++)
                {
                    var type = (SequentialType)i;
                    // NotSequential requests are never chained to each other, so there is no chain
                    // to cut.
                    if (type == SequentialType.NotSequential) continue;
                    CancelSequence(type);
                }

                // Clearing exclusivity lets the same exclusive request be sent again after logoff,
                // and the sessionId bump makes in-flight answers cancel instead of resolving.
                exclusivePromises.Clear();
                sessionId++;
                NotifySessionLogOff();
            }

            /// <summary>
            /// Returns the promise callers observe; when it is an existing exclusive promise, this
            /// request itself is never sent.
            /// </summary>
            public Promise<DataModel, Error> QueueRequest(BaseRequest request)
            {
                Promise<DataModel, Error> promise;

                Exclusivity exclusivity = request.Exclusivity;
                SequentialType sequentialType = request.SequentialType;

                // Example: a second request with the same non-None Exclusivity while the first is
                // pending gets the first promise and nothing new is sent; once that promise
                // resolves the entry is dropped and the next call sends again.
                exclusivePromises.TryGetValue(exclusivity, out promise);

                Pair pair = sequentialPromises[sequentialType];

                if (promise != null && promise.IsResolved())
                {
                    exclusivePromises.Remove(exclusivity);
                    promise = null;
                }

                if (promise == null)
                {
                    promise = new Promise<DataModel, Error>();
                    // The new request waits on the current tail and is sent when the previous
                    // request in its sequence succeeds.
                    pair.Tail.OnThen += delegate {
                            ChainRequest(request, promise);
                    };

                    pair.Tail.OnOtherwise += error =>
                        {
                            // After a failure the next request is still sent only if its sequence
                            // type allows continuing; otherwise it fails with the same error
                            // without being sent.
                            if (BaseRequest.CanContinueOnSequenceFail(sequentialType))
                            {
                                ChainRequest(request, promise);
                            }
                            else
                            {
                                promise.Fail(error);
                            }
                        };

                    if (exclusivity != Exclusivity.None)
                    {
                        exclusivePromises.Add(exclusivity, promise);
                    }

                    if (sequentialType != SequentialType.NotSequential)
                    {
                        // Advancing Tail makes the next request of this type wait on this one;
                        // NotSequential keeps its fulfilled head as tail, so its requests are not
                        // chained to each other.
                        pair.Tail = promise;

                        promise.OnOtherwise += delegate(Error d)
                        {
                            // If this failed request is still the last one queued, the chain
                            // restarts with a fulfilled head so later requests are not held up by
                            // the failure; requests already queued behind it handle the failure in
                            // the handler above.
                            if (promise == sequentialPromises[sequentialType].Tail)
                            {
                                CreateNewHead(sequentialType);
                            }
                        };
                    }
                }

                return promise;
            }

            class Pair
            {
                /// <summary>
                /// Head is set by ChainRequest when a request starts sending and is what
                /// CancelSequence cancels; Tail is what QueueRequest chains new requests onto.
                /// </summary>
                public Promise<DataModel, Error> Head { get; set; }
                public Promise<DataModel, Error> Tail { get; set; }
            }

            private static bool IsRetryableError(ErrorType errorType, BaseRequest request)
            {
                RetryType retryType = request.RetryType;

                // An invalid token is retried for any session-dependent request whatever its
                // RetryType, since the retry passes InjectSession again; the other error types are
                // retried only when the request's RetryType flags include them.
                return (errorType == ErrorType.InvalidSessionToken && request.IsSessionDependant)
                       || (errorType == ErrorType.HttpRequestFailed && retryType.HasFlag(RetryType.HttpFailed))
                       || (errorType == ErrorType.HttpTimeout && retryType.HasFlag(RetryType.HttpTimeout))
                       || (errorType == ErrorType.DynamoDbLowThroughput && retryType.HasFlag(RetryType.Dynamo))
                       || (errorType == ErrorType.UnknownError && retryType.HasFlag(RetryType.UnknownError));
            }

            private static bool ShouldLogError(Error error)
            {
                // Timeouts, invalid credentials and double submits are not sent to the logger;
                // every other error type is.
                switch (error.ErrorType)
                {
                    case ErrorType.HttpTimeout:
                    case ErrorType.InvalidCredentials:
                    case ErrorType.DoubleSubmit:
                        return false;
                }

                return true;
            }

            private void ChainRequest(BaseRequest request, Promise<DataModel, Error> promise)
            {
                // Marks this request as the one in flight so CancelSequence can cancel it.
                sequentialPromises[request.SequentialType].Head = promise;
                Promise<DataModel, Error> requestPromise = SendRequest(request);
                requestPromise.ChainResultTo<DataModel, Error>(promise);
            }

            private void CreateNewHead(SequentialType type)
            {
                // An already-fulfilled promise with an empty DataModel, so the first request
                // queued on it is not held back.
                Promise<DataModel, Error> promise = new Promise<DataModel, Error>();
                promise.Fulfill(new DataModel());

                sequentialPromises[type] = new Pair
                {
                    Head = promise,
                    Tail = promise
                };
            }

            private void NotifySessionLogOff()
            {
                onSessionLogOff(this, EventArgs.Empty);
            }

            private void OnRequestError(Error error,
                BaseRequest request, Promise<DataModel, Error> promise)
            {
                // Retries happen only while RetryCount is below MAX_RETRY; the retry path returns
                // early, so errors that will be retried reach neither errorNotifier nor the
                // logger.
                if (IsRetryableError(error.ErrorType, request) &&
                    request.RetryCount < BaseRequest.MAX_RETRY)
                {
                    // ExpireSession acts only while the stored token still equals the one this
                    // request was sent with.
                    if (error.ErrorType == ErrorType.InvalidSessionToken)
                    {
                        // The session has been invalidated server side.
                        // Set it as expired to force it to change at the next call.
                        sessionProvider.ExpireSession(request.Token);
                    }

                    // DynamoDbLowThroughput always waits MAX_RETRY_DELAY; other errors back off
                    // exponentially from BASE_RETRY_DELAY. Example: RetryCount 0, 1 and 2 give
                    // BASE_RETRY_DELAY times 1, 2 and 4, each capped at MAX_RETRY_DELAY.
                    int delayMs = BaseRequest.MAX_RETRY_DELAY;

                    // We backoff harder in some cases.
                    if (error.ErrorType != ErrorType.DynamoDbLowThroughput)
                    {
                        delayMs = BaseRequest.BASE_RETRY_DELAY * (int)Math.Pow(2, request.RetryCount);
                        delayMs = Math.Min(delayMs, BaseRequest.MAX_RETRY_DELAY);
                    }

                    request.RetryCount++;

                    // The retry goes back through SendRequest, so a session-dependent request
                    // passes InjectSession again and picks up a refreshed token after
                    // ExpireSession; its result feeds the caller's original promise.
                    uiThread.PostDelayed(delegate
                    {
                        Promise<DataModel, Error> result = SendRequest(request);
                        result.ChainResultTo<DataModel, Error>(promise);
                    }, delayMs);
                    return;
                }
                else
                {
                    errorNotifier.NotifyError(error);
                }

                // Errors that are not retried are logged with serverConfig attached as context,
                // unless ShouldLogError filters them out.
                if (ShouldLogError(error))
                {
                    LogErrorInfo info = error.LogErrorInfo;
                    info.AppContext = serverConfig;
                    phoenixLogger.Log(info);
                }

                promise.Fail(error);
            }

            private Promise<DataModel, Error> SendRequest(BaseRequest baseRequest)
            {
                Promise<DataModel, Error> promise = new Promise<DataModel, Error>();
                Promise<BaseRequest, Error> requestPromise;
                // Session-dependent requests first get a token from the session provider, which
                // may refresh; a failure there fails the request without sending it.
                if (baseRequest.IsSessionDependant)
                {
                    requestPromise = sessionProvider.InjectSession(baseRequest);
                }
                else
                {
                    requestPromise = new Promise<BaseRequest, Error>();
                    requestPromise.Fulfill(baseRequest);
                }

                requestPromise.OnOtherwise += promise.Fail;

                requestPromise.OnThen += async (request) =>
                {
                    // The generation is captured when sending starts; a LogOffSession during the
                    // await changes sessionId, and the result or error is then dropped by
                    // cancelling the promise.
                    int currentRequestSessionId = sessionId;
                    try
                    {
                        var dataModel = await wellelorCommunicator.SendAsync(request);
                        if (sessionId == currentRequestSessionId)
                        {
                            promise.Fulfill(dataModel);
                        }
                        else
                        {
                            promise.Cancel();
                        }

                    }
                    catch (WellelorRequestException ex)
                    {
                        if (sessionId == currentRequestSessionId)
                        {
                            // Only WellelorRequestException is handled here; its Error goes
                            // through retry and notification in OnRequestError.
                            OnRequestError(ex.Error, request, promise);
                        }
                        else
                        {
                            promise.Cancel();
                        }
                    }
                };

                return promise;
            }
        }
    }
}
