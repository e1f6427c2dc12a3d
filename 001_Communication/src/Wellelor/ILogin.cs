namespace Communication.Wellelor
{
using System;
using System.Collections.Generic;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request;
using Communication.Wellelor.Request.Parameters;
using Cyrodor.UI.Utils;
/// <summary>
/// Sign-in and session contract. Every log-on variant resolves with the new Session, and refreshes
/// are announced through OnSessionRefreshed.
/// </summary>
public interface ILogin
{
	#region low level methods
	/// <summary>
	/// Refreshes the session.
	/// </summary>
	/// <returns>Promise which resolve with the session or reject with an error.</returns>
	/// <param name="isNewSession">If set to <c>true</c> initializes a new session otherwise tries to refresh it.</param>
	Promise<Session, Error> RefreshSession(bool isNewSession, String from);

	/// <summary>
	/// Creates an account from user name, password and email and resolves with the session for it.
	/// </summary>
	Promise<Session, Error> CreateLogOnUser(string userName, string password, string email);
	#endregion

	#region high level methods
	/// <summary>
	/// Dispose what needs to be disposed, upon Application Sleep.
	/// </summary>
	void Sleep();
	/// <summary>
	/// Init what needs to be inited, upon Application Awake.
	/// </summary>
	Promise<CyrodorVoid, Error> Awake();
	#endregion

	/// <summary>
	/// Ends the current session; listeners of OnSessionLogOff are told once it is done.
	/// </summary>
	Promise<CyrodorVoid, Error> LogOff();
	/// <summary>
	/// Logs off OAuth operator type only.
	/// This method will fail for other operator type.
	/// </summary>
	/// <returns>The off O auth.</returns>
	/// <param name="operatorId">Operator identifier.</param>
	Promise<CyrodorVoid, Error> LogOffOAuth(string operatorId);
	/// <summary>
	/// Logs the on user device.
	/// </summary>
	Promise<Session, Error> LogOnUserDevice();
	/// <summary>
	/// Logs the on user.
	/// </summary>
	/// <param name="userName">User name.</param>
	/// <param name="password">Password.</param>
	Promise<Session, Error> LogOnUser(string userName, string password);
	/// <summary>
	/// Logs the on guest mode.
	/// </summary>
	/// <param name="guestID">Guest identifier.</param>
	Promise<Session, Error> LogOnGuestMode(string guestID);
	/// <summary>
	/// Logs in with a pin code.
	/// </summary>
	/// <param name="pinCode">Pin code.</param>
	Promise<Session, Error> LogOnPinCode(string pinCode);

	/// <summary>
	/// Business-account credential log-on, kept apart from the consumer LogOnUser path.
	/// </summary>
	Promise<Session, Error> LogOnBusinessUsernamePassword(string userName, string password);

	/// <summary>
	/// Logs the on facebook.
	/// </summary>
	/// <param name="accessToken">Access token.</param>
	Promise<Session, Error> LogOnFacebook(string accessToken);

	/// <summary>
	/// Logs the on apple.
	/// </summary>
	/// <param name="accessToken">Access token.</param>
	Promise<Session, Error> LogOnApple(string accessToken);

	/// <summary>
	/// Start a VIP cyrodor trial
	/// </summary>
	/// <returns>The sting ray trial.</returns>
	Promise<Session, Error> StartCyrodorTrial();
	/// <summary>
	/// Guests the upgrade to user pass.
	/// </summary>
	Promise<Session, Error> GuestUpgradeToUserPass(string email, string password);

	/// <summary>
	/// Validates the receipt.
	/// </summary>
	/// <returns>The receipt.</returns>
	/// <param name="storeSubscriptionParameter">Store subscription parameter.</param>
	Promise<Session, Error> ValidateReceipt(StoreSubscriptionParameter storeSubscriptionParameter);

	/// <summary>
	/// Starts the grace period.
	/// </summary>
	/// <returns>The grace period.</returns>
	/// <param name="operatorId">Operator identifier. See v1030.Extensibility.Default.Default.SupportedExtensibilityOperatorTypes.</param>
	Promise<Session, Error> StartGracePeriod(string operatorId);

	/// <summary>
	/// Links the free mode.
	/// </summary>
	/// <returns>The free mode.</returns>
	Promise<Session, Error> LinkFreeMode();

	/// <summary>
	/// Guests the upgrade to facebook.
	/// </summary>
	/// <returns>The upgrade to facebook.</returns>
	/// <param name="accessToken">Access token.</param>
	Promise<GuestUpgradeFacebookAnswer, Error> GuestUpgradeToFacebook(string accessToken);

	/// <summary>
	/// Guests the upgrade to apple.
	/// </summary>
	/// <returns>The upgrade to apple.</returns>
	/// <param name="accessToken">Access token.</param>
	Promise<GuestUpgradeAppleAnswer, Error> GuestUpgradeToApple(string accessToken);

	/// <summary>
	/// Approves the agreements.
	/// </summary>
	/// <returns>The agreements.</returns>
	Promise<Session, Error> ApproveAgreements();

	/// <summary>
	/// Sends the marketing preferences.
	/// </summary>
	/// <returns>The marketing preferences.</returns>
	/// <param name="infos">Mailing info list.</param>
	Promise<Session, Error> SendMarketingPreferences(IEnumerable<MailingListInfo> infos);

	/// <summary>
	/// Links the provider.
	/// </summary>
	/// <returns>The provider.</returns>
	/// <param name="operatorId">Operator identifier.</param>
	/// <param name="operatorToken">Operator token.</param>
	Promise<Session, Error> LinkProviderSSO( string operatorId, string operatorToken );
	/// <summary>
	/// Links the provider.
	/// </summary>
	/// <returns>The provider.</returns>
	/// <param name="operatorId">Operator identifier.</param>
	/// <param name="watermark">Watermark.</param>
	Promise<Session, Error> LinkProviderWatermark( string operatorId, string watermark );
	/// <summary>
	/// Links the provider.
	/// Will fail for manualy enter pairing code.
	/// It works only for auto detection pairing code.
	/// </summary>
	/// <returns>The provider.</returns>
	/// <param name="providerId">Provider identifier.</param>
	Promise<Session, Error> LinkAutoDetectedProvider( string providerId );

	/// <summary>
	/// Links the provider.
	/// </summary>
	/// <returns>The provider.</returns>
	/// <param name="pairingCode">Pairing code.</param>
	Promise<Session, Error> LinkProviderPairingCode(string pairingCode);

	/// <summary>
	/// Raised with the new Session whenever a refresh or log-on succeeds.
	/// </summary>
	event Action<Session> OnSessionRefreshed;

	/// <summary>
	/// Raised after the session is logged off, so cached user state can be cleared.
	/// </summary>
	event Action OnSessionLogOff;

	/// <summary>
	/// Forces the current session to expire so that refresh paths can be exercised in tests.
	/// </summary>
	void ExpireSessionForTest();
	/// <summary>
	/// Makes the session garbage, for unit test.
	/// </summary>
	void MakeSessionGarbage();
}
}
