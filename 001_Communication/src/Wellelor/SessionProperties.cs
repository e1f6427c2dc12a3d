using System;
using Newtonsoft.Json;

namespace Communication.Wellelor
{
	/// <summary>
	/// Defines the properties of a running app
	/// </summary>
	[Flags]
	public enum SessionProperties
	{
		/// <summary>
		/// Bit flags from the server, combined with bitwise OR. Each member is a single bit: 0x1,
		/// 0x2, 0x4 up to 0x4000. HasValidCyrodorEmail is bit 14, so a new flag should take
		/// 0x8000. A session that needs both agreements and a mailing-list choice holds 0x20 | 0x40
		/// = 0x60, and each requirement is checked with a mask test. None (0) means no property is
		/// set. Values must not be renumbered, because they are matched bit by bit to server data.
		/// </summary>
		None = 0,

		/// <summary>
		/// No operator is linked to the session
		/// </summary>
		NoOperator = 0x00000001,

		/// <summary>
		/// The linked operator has been unlinked
		/// </summary>
		CurrentAccountUnlinked = 0x00000002,

		/// <summary>
		/// The linked operator changed
		/// </summary>
		CurrentAccountChanged = 0x00000004,

		/// <summary>
		/// The subscription plan changed
		/// </summary>
		SubscriptionPlanChanged = 0x00000008,

		/// <summary>
		/// The user has at least one temporary profile
		/// </summary>
		HasTemporaryProfile = 0x00000010,

		/// <summary>
		/// The user has to approve agreements before using the service
		/// </summary>
		AgreementsApprovalRequired = 0x00000020,

		/// <summary>
		/// The user has to select marketing preferences before using the service
		/// </summary>
		MailingListSelectionRequired = 0x00000040,

		/// <summary>
		/// The user has to register the product before using the service
		/// </summary>
		ProductRegistrationRequired = 0x00000080,

		/// <summary>
		/// Preauthorization is available for the session
		/// </summary>
		PreauthorizationAvailable = 0x00000100,

		/// <summary>
		/// The user has a typical exclusivity option available
		/// </summary>
		HasExclusivityAvailable = 0x00000200,

		/// <summary>
		/// The user has to merge his legacy store subscription to 1.0 before using the service
		/// </summary>
		LegacyStoreMergeRequestRequired = 0x00000400,

		/// <summary>
		/// The user should redeem promotion code before
		/// </summary>
		RedeemPromotionCodeSuggested = 0x00000800,

		/// <summary>
		/// The user has to select a file format before using the service
		/// </summary>
		SelectFileFormatRequired = 0x00001000,

		/// <summary>
		/// The user has a free bandwidth plan
		/// </summary>
		HasFreeBandwidthPlan = 0x00002000,

		/// <summary>
		/// The user has a valid Cyrodor Email account
		/// </summary>
		HasValidCyrodorEmail = 0x00004000
	}
}
