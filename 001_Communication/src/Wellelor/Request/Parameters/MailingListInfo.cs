/*
 * Pairs one mailing list type with whether the user is subscribed to it.
 */
namespace Communication.Wellelor.Request.Parameters
{
    public class MailingListInfo
    {
        public bool IsSubscribed { get; set; }
        public MailingListType MailingList { get; set; }
    }
}
