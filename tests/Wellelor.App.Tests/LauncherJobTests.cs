/*
 * Drives the launcher activity through pause and resume and checks the toolkit services that
 * depend on it: background-state events, the dialog queue, e-mail and share choosers, view intents
 * and the rating prompt. Intents the services start are read from the activity double's
 * StartedForResult and StartedActivities lists, counting from their size before the call so that
 * entries from earlier tests are skipped. Running an empty action through AppHost.Host.OnMain
 * flushes queued main-thread work before the dialog asserts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Cyrodor.UI.Dialog;
using Cyrodor.UI.Email;
using Cyrodor.UI.Monitor;
using Cyrodor.UI.Network;
using Cyrodor.UI.Rating;
using Cyrodor.UI.Sharing;
using Cyrodor.UI.Utils;
using Xunit;

namespace Wellelor.Tests.App
{
    /// <summary>The launcher screen's lifecycle and what the toolkit's platform services start from it.</summary>
    public class LauncherJobTests
    {
        [Fact]
        public void LeavingTheLauncherSendsTheAppToTheBackgroundAndComingBackBringsItForward()
        {
            var changes = new List<bool>();
            // Records each background-state change in order, so the pause and resume must yield
            // true then false.
            AppHost.Get<IAppBackgroundManager>().IsInBackgroundChanged += (s, inBackground) => changes.Add(inBackground);

            AppHost.Host.Pause();
            // While the launcher is paused, the monitor holds no current activity.
            Assert.Null(AppHost.Get<IActivityMonitor>().CurrentActivity);
            AppHost.Host.Resume();

            Assert.Same(AppHost.Activity, AppHost.Get<IActivityService>().Activity);
            Assert.Equal(new[] { true, false }, changes);
        }

        [Fact]
        public void DialogsWaitForTheLauncherAndShowOneOfAtMostFiveAtATime()
        {
            var presenter = AppHost.Get<IDialogPresenter>();
            // Six dialogs; showing them while paused queues them without showing any.
            var dialogs = Enumerable.Range(0, 6).Select(i => new AndroidSystemDialog(AppHost.Activity)).ToList();
            AppHost.Host.Pause();
            dialogs.ForEach(presenter.Show);
            AppHost.Host.OnMain(() => { });
            Assert.False(dialogs[0].IsShowing);
            // Nothing is showing yet, so there is no current dialog to dismiss.
            Assert.False(presenter.DismissCurrentDialog());

            AppHost.Host.Resume();
            AppHost.Host.OnMain(() => { });
            // After resume only the first dialog shows; the rest wait in order.
            Assert.True(dialogs[0].IsShowing);
            Assert.False(dialogs[1].IsShowing);

            // A queued dialog that is not dismissible refuses Dismiss, a queued dismissible one is
            // removed, and the sixth, beyond the five kept, is not held, so its Dismiss returns
            // false.
            dialogs[4].IsDismissible = false;
            Assert.False(presenter.Dismiss(dialogs[4]));
            Assert.True(presenter.Dismiss(dialogs[2]));
            Assert.False(presenter.Dismiss(dialogs[5]));
            // Dismissing the current dialog brings dialogs[1] forward; dialogs[2] stays hidden
            // because it was removed.
            Assert.True(presenter.DismissCurrentDialog());
            AppHost.Host.OnMain(() => { });
            Assert.False(dialogs[0].IsShowing);
            Assert.True(dialogs[1].IsShowing);
            Assert.False(dialogs[2].IsShowing);
            // Made dismissible again so the loop can clear every remaining dialog and leave none
            // for later tests.
            dialogs[4].IsDismissible = true;
            while (presenter.DismissCurrentDialog())
                AppHost.Host.OnMain(() => { });
        }

        [Fact]
        public void EmailIsSentThroughAChooserWithAddressesSubjectAndBody()
        {
            var before = AppHost.Activity.StartedForResult.Count;

            AppHost.Get<IEmailSender>().Send(new EmailDataBuilder().AddAddress("a@b.c").SetSubject("Hi"));

            var started = Assert.Single(AppHost.Activity.StartedForResult.Skip(before));
            // The chooser is started for result with request code 1015 and titled Send Email.
            Assert.Equal(1015, started.Value);
            Assert.Equal(Intent.ActionChooser, started.Key.Action);
            Assert.Equal("Send Email", started.Key.GetStringExtra(Intent.ExtraTitle));
            var email = (Intent)started.Key.GetParcelableExtra(Intent.ExtraIntent);
            Assert.Equal(Intent.ActionSend, email.Action);
            // The inner send intent uses the message/rfc822 type; with no body set, no text extra
            // is added.
            Assert.Equal("message/rfc822", email.Type);
            Assert.Equal(new[] { "a@b.c" }, email.GetStringArrayExtra(Intent.ExtraEmail));
            Assert.Equal("Hi", email.GetStringExtra(Intent.ExtraSubject));
            Assert.False(email.HasExtra(Intent.ExtraText));
        }

        [Fact]
        public void SharedUrlGoesToAChooserAndTheChosenAppIsReported()
        {
            var activity = AppHost.Activity;
            var before = activity.StartedForResult.Count;
            string chosen = null;
            Action<string> onDone = name => chosen = name;
            var share = AppHost.Get<IShareManager>();
            // The handler is kept in a variable so the same delegate can be removed again.
            share.OnShareDone += onDone;

            share.ShareUrl("https://example.org/track/1");
            var started = Assert.Single(activity.StartedForResult.Skip(before));
            var inner = (Intent)started.Key.GetParcelableExtra(Intent.ExtraIntent);
            Assert.Equal("https://example.org/track/1", inner.GetStringExtra(Intent.ExtraText));

            // Simulates the user's choice: the chooser's callback IntentSender is sent with the
            // chosen component in this fill-in intent, and the share manager reports the
            // component's ComponentName string form.
            var fillIn = new Intent();
            fillIn.PutExtra(Intent.ExtraChosenComponent, new ComponentName("com.chat", "com.chat.Share"));
            ((IntentSender)started.Key.GetParcelableExtra(Intent.ExtraChosenComponentIntentSender)).SendIntent(activity, 0, fillIn, null, null);
            share.OnShareDone -= onDone;

            Assert.Equal("ComponentInfo{com.chat/com.chat.Share}", chosen);
        }

        [Fact]
        public void UrlsAndTheStoreOpenWithViewIntents()
        {
            var before = AppHost.Activity.StartedActivities.Count;
            var opener = AppHost.Get<IUrlOpener>();

            opener.OpenUrl("https://example.org");
            opener.OpenStore("com.cyrodor.wellelor");
            // ParseIntent returns false for a plain https URL and starts nothing, so exactly two
            // intents follow.
            Assert.False(opener.ParseIntent("https://example.org"));

            var opened = AppHost.Activity.StartedActivities.Skip(before).ToList();
            Assert.Equal(2, opened.Count);
            Assert.All(opened, i => Assert.Equal(Intent.ActionView, i.Action));
            Assert.Equal("https://example.org", opened[0].Data.ToString());
            // The store opens through a market details URI built from the package id.
            Assert.Equal("market://details?id=com.cyrodor.wellelor", opened[1].Data.ToString());
        }

        [Fact]
        public void RatingPromptShowsOnlyOnceEveryThresholdIsReached()
        {
            var presenter = AppHost.Get<IDialogPresenter>();
            var rating = AppHost.Get<IAppRatingService>();
            // The prompt needs 10 points, 2 launches and 1 day since the first launch.
            rating.Initialize(new AppRatingSettings { MinimumPoints = 10, MinimumLaunches = 2, MinimumDaysSinceFirstLaunch = 1 });

            rating.AppLaunched();
            rating.AppLaunched();
            rating.AddPoints(10);
            // Points and launches are met, but the day threshold is not, so no dialog appears.
            rating.StartReviewWorkflow();
            Assert.False(presenter.IsPresentingDialog);

            // Moving the first launch two days back meets the day threshold, but 9 points is one
            // short.
            rating.SetFirstLaunch(DateTime.Now.AddDays(-2));
            rating.SetPoints(9);
            rating.StartReviewWorkflow();
            Assert.False(presenter.IsPresentingDialog);

            // Reaching 10 points meets all three thresholds, so the dialog shows and one attempt
            // is recorded.
            rating.AddPoints(1);
            rating.StartReviewWorkflow();

            Assert.True(presenter.IsPresentingDialog);
            Assert.Equal(1, rating.GetAppRatingInfo().NumberOfAttempts);
            Assert.Equal(2, rating.GetAppRatingInfo().NumberOfLaunches);
            // Dismissed on the main thread so that no dialog is left for later tests.
            AppHost.Host.OnMain(() => presenter.DismissCurrentDialog());
        }
    }
}
