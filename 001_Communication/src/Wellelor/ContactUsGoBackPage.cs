/*
 * Lists the Contact Us return targets: offers agreement, main page, or back.
 */
namespace Communication.Wellelor
{
    public enum ContactUsGoBackPage
    {
        SpecialOffersAgreement,

        MainPage,

        GoBack
    }
}
