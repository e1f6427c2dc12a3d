/*
 * Checks the Facebook login bridge and the ads consent manager from the app container. Each LogIn
 * is finished on the LoginManager double with a token and the granted permissions, a cancel or an
 * error, and the recorder shows how the manager maps each outcome: it reports a token only when
 * email was granted and reports a missing email otherwise. Consent initialisation calls its
 * completion once, and showing the form calls it again.
 */
using System.Collections.Generic;
using Com.Facebook.Login;
using Cyrodor.UI.Utils;
using Wellelor.Android;
using Wellelor.Android.Ads;
using Wellelor.Android.Facebook;
using Wellelor.Core.Page.Component;
using Xunit;

namespace Wellelor.Tests.App
{
    public class LoginAndConsentTests
    {
        private sealed class LoginRecorder : IFacebookLoginDelegate
        {
            public readonly List<string> Events = new List<string>();
            public void OnFacebookAuthenticationError() => Events.Add("error");
            public void OnFacebookAuthenticationWithoutEmail() => Events.Add("no email");
            public void OnFacebookLoginCancel() => Events.Add("cancel");
            public void OnFacebookLogOnComplete(string accessToken) => Events.Add("token " + accessToken);
        }

        [Fact]
        public void FacebookLoginReportsTokenMissingEmailCancelAndError()
        {
            var manager = AppHost.Get<IFacebookManager>();
            var recorder = new LoginRecorder();
            manager.AddLoginDelegate(recorder);

            manager.LogIn();
            // Only the email permission is requested.
            Assert.Equal(new[] { "email" }, LoginManager.Instance.RequestedPermissions);
            LoginManager.Instance.FinishLogIn("t1", "email", "public_profile");
            manager.LogIn();
            LoginManager.Instance.FinishLogIn("t2", "public_profile");
            manager.LogIn();
            LoginManager.Instance.CancelLogIn();
            manager.LogIn();
            LoginManager.Instance.FailLogIn("network");

            Assert.Equal(new[] { "token t1", "no email", "cancel", "error" }, recorder.Events);
        }

        [Fact]
        public void ConsentInitialisationShowsTheFormThenAllowsChangingIt()
        {
            var consent = AppHost.Get<Wellelor.Core.Ads.IAdsConsentManager>();
            int completed = 0;

            // The completion counter shows that Initialize calls back synchronously, once.
            consent.Initialize(() => completed++);
            Assert.Equal(1, completed);
            Assert.True(consent.CanChangeConsent);

            consent.ShowConsentForm();
            Assert.Equal(2, completed);
        }
    }
}
