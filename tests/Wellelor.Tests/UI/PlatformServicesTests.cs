using System;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Provider;
using Cyrodor.UI.App;
using Cyrodor.UI.Device;
using Cyrodor.UI.Dialog;
using Cyrodor.UI.Email;
using Cyrodor.UI.Monitor;
using Cyrodor.UI.Network;
using Cyrodor.UI.Permission;
using Cyrodor.UI.Sharing;
using Cyrodor.UI.Threading;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;
using Xunit;

namespace Wellelor.Tests.UI
{
    public class PlatformServicesTests
    {
        static AndroidUserPreferences Preferences(string file)
        {
            var preferences = new AndroidUserPreferences();
            preferences.SetUserPreferences(Application.Context.GetSharedPreferences(file, FileCreationMode.Private));
            return preferences;
        }

        [Fact]
        public void PreferencesRoundTripThroughTheSharedPreferencesFile()
        {
            var editor = Preferences("prefsRoundTrip").Edit();
            editor.SetBool("b", true);
            editor.SetInt("i", 42);
            editor.SetString("s", "text");
            editor.SetDate("d", new DateTime(2021, 3, 4, 5, 6, 7));
            Assert.False(Preferences("prefsRoundTrip").GetBool("b", false));
            Assert.True(editor.ApplyChanges());

            var reread = Preferences("prefsRoundTrip");
            Assert.True(reread.GetBool("b", false));
            Assert.Equal(42, reread.GetInt("i", 0));
            Assert.Equal("text", reread.GetString("s", null));
            Assert.Equal(new DateTime(2021, 3, 4, 5, 6, 7), reread.GetDate("d", DateTime.MinValue));

            var remover = reread.Edit();
            remover.RemoveValue("i");
            remover.ApplyChanges();
            Assert.Equal(-1, reread.GetInt("i", -1));
        }

        [Fact]
        public void DeviceIdIsStableAndTheRandomFallbackIsKept()
        {
            var resolver = Application.Context.ContentResolver;
            Settings.Secure.PutString(resolver, "android_id", "0123456789abcdef");
            string fromAndroidId = new DeviceId(new SecureSettingProviderImpl(), Preferences("miscA")).GetId();
            Assert.Equal(fromAndroidId, new DeviceId(new SecureSettingProviderImpl(), Preferences("miscB")).GetId());
            Assert.Equal('3', fromAndroidId[14]);

            Settings.Secure.PutString(resolver, "android_id", "9774d56d682e549c");
            var first = new DeviceId(new SecureSettingProviderImpl(), Preferences("miscC"));
            string random = first.GetId();
            Assert.NotEqual(fromAndroidId, random);
            Assert.Equal(random, Preferences("miscC").GetString("gen_device_id", null));
            Assert.Equal(random, new DeviceId(new SecureSettingProviderImpl(), Preferences("miscC")).GetId());
            Settings.Secure.PutString(resolver, "android_id", null);
        }

        [Fact]
        public void DialogPresenterShowsOneOfAtMostFiveAndTheNextAfterDismiss()
        {
            using var ui = new UIThreadQueue();
            var monitor = new ActivityMonitor(new ActivityService());
            var presenter = new AndroidDialogPresenter(ui, monitor);
            var activity = new Wellelor.Android.MainActivity();
            var dialogs = new List<AndroidSystemDialog>();
            for (int i = 0; i < 6; i++)
            {
                var dialog = new AndroidSystemDialog(activity);
                dialogs.Add(dialog);
                presenter.Show(dialog);
            }
            UIQueues.Drain(ui);
            Assert.False(dialogs[0].IsShowing);
            Assert.False(presenter.DismissCurrentDialog());

            monitor.CurrentActivity = activity;
            UIQueues.Drain(ui);
            Assert.True(dialogs[0].IsShowing);
            Assert.False(dialogs[1].IsShowing);

            dialogs[4].IsDismissible = false;
            Assert.False(presenter.Dismiss(dialogs[4]));
            Assert.True(presenter.Dismiss(dialogs[2]));
            Assert.False(presenter.Dismiss(dialogs[5]));
            Assert.True(presenter.DismissCurrentDialog());
            UIQueues.Drain(ui);
            Assert.False(dialogs[0].IsShowing);
            Assert.True(dialogs[1].IsShowing);
            Assert.False(dialogs[2].IsShowing);
        }

        [Fact]
        public void EmailIsSentThroughAChooserWithAddressesSubjectAndBody()
        {
            var activity = new Wellelor.Android.MainActivity();
            var monitor = new ActivityMonitor(new ActivityService()) { CurrentActivity = activity };
            using var ui = new UIThreadQueue();
            var sender = new EmailSenderAndroid(monitor, new AndroidDialogPresenter(ui, monitor));

            sender.Send(new EmailDataBuilder().AddAddress("a@b.c").SetSubject("Hi"));

            var started = Assert.Single(activity.StartedForResult);
            Assert.Equal(1015, started.Value);
            Assert.Equal(Intent.ActionChooser, started.Key.Action);
            Assert.Equal("Send Email", started.Key.GetStringExtra(Intent.ExtraTitle));
            var email = (Intent)started.Key.GetParcelableExtra(Intent.ExtraIntent);
            Assert.Equal(Intent.ActionSend, email.Action);
            Assert.Equal("message/rfc822", email.Type);
            Assert.Equal(new[] { "a@b.c" }, email.GetStringArrayExtra(Intent.ExtraEmail));
            Assert.Equal("Hi", email.GetStringExtra(Intent.ExtraSubject));
            Assert.False(email.HasExtra(Intent.ExtraText));
        }

        [Fact]
        public void SharedUrlGoesToAChooserAndTheChosenAppIsReported()
        {
            var activity = new Wellelor.Android.MainActivity();
            var service = new ActivityService { Activity = activity };
            string chosen = null;
            Action<string> onDone = name => chosen = name;
            var share = new ShareManager(service);
            share.OnShareDone += onDone;

            share.ShareUrl("https://example.org/track/1");
            var started = Assert.Single(activity.StartedForResult);
            var inner = (Intent)started.Key.GetParcelableExtra(Intent.ExtraIntent);
            Assert.Equal("https://example.org/track/1", inner.GetStringExtra(Intent.ExtraText));

            var fillIn = new Intent();
            fillIn.PutExtra(Intent.ExtraChosenComponent, new ComponentName("com.chat", "com.chat.Share"));
            ((IntentSender)started.Key.GetParcelableExtra(Intent.ExtraChosenComponentIntentSender)).SendIntent(activity, 0, fillIn, null, null);
            share.OnShareDone -= onDone;

            Assert.Equal("ComponentInfo{com.chat/com.chat.Share}", chosen);
        }

        [Fact]
        public void UrlsAndTheStoreOpenWithViewIntents()
        {
            var activity = new Wellelor.Android.MainActivity();
            var opener = new UrlOpenerAndroid(new ActivityService { Activity = activity });

            opener.OpenUrl("https://example.org");
            opener.OpenStore("com.cyrodor.wellelor");
            Assert.False(opener.ParseIntent("https://example.org"));

            Assert.Equal(2, activity.StartedActivities.Count);
            Assert.All(activity.StartedActivities, i => Assert.Equal(Intent.ActionView, i.Action));
            Assert.Equal("https://example.org", activity.StartedActivities[0].Data.ToString());
            Assert.Equal("market://details?id=com.cyrodor.wellelor", activity.StartedActivities[1].Data.ToString());
        }

        [Fact]
        public void PermissionCallbackRunsOnceTheRequestIsGranted()
        {
            var activity = new Wellelor.Android.MainActivity();
            var permission = new RequestPermission(new ActivityService { Activity = activity });
            var granted = new ManualResetEventSlim();
            Assert.False(permission.HasPermission(PermissionType.Microphone));

            permission.AskForPermission(PermissionType.Microphone, granted.Set);

            Assert.True(granted.Wait(5000));
            Assert.True(permission.HasPermission(PermissionType.Microphone));
        }
    }
}
