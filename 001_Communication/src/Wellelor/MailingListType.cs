/*
 * Kinds of mailing list, such as newsletters and special offers.
 */
using Newtonsoft.Json;

namespace Communication.Wellelor
{
	public enum MailingListType
	{
		Newsletter,
		SpecialOffers,
		Sd3RdPartyNewAndOffers,
		TkcNewsletter,
		TkcSpecialOffers
	}
}
