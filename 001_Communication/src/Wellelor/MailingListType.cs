using Newtonsoft.Json;
using com.cyrodor.ExportApi.proto;

namespace Communication.Wellelor
{
	/// <summary>
	/// The mailing lists the user can join or leave.
	/// </summary>
	public enum MailingListType
	{
		Newsletter,
		SpecialOffers,
		Sd3RdPartyNewAndOffers,
		TkcNewsletter,
		TkcSpecialOffers
	}
}
