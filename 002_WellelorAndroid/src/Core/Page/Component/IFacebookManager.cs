/*
 * A login manager that keeps a set of delegates and offers login, logout and cancel. Delegates
 * hear one of four outcomes: an error, a login without email, a cancel, or a completed logon
 * carrying an access token.
 */
namespace Wellelor.Core.Page.Component
{
    public interface IFacebookManager
    {
        void AddLoginDelegate(IFacebookLoginDelegate loginDelegate);

        void Cancel();

        void LogIn();

        void Logout();

        void RemoveLoginDelegate(IFacebookLoginDelegate loginDelegate);
    }

    /// <summary>
    /// Told how a Facebook login ended.
    /// </summary>
    public interface IFacebookLoginDelegate
    {
        void OnFacebookAuthenticationError();

        void OnFacebookAuthenticationWithoutEmail();

        void OnFacebookLoginCancel();

        void OnFacebookLogOnComplete(string accessToken);
    }
}
