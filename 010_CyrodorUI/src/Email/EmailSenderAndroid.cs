/*
 * Sends an email by opening the platform chooser for an ACTION_SEND intent built from an
 * EmailDataBuilder. When no installed app can handle the intent, it shows a system dialog through
 * the injected presenter instead. The Dispose pair follows the standard pattern with an empty
 * hook.
 */
using System;

using Android.Content;

using Cyrodor.UI.Monitor;
using Cyrodor.UI.Dialog;

namespace Cyrodor.UI.Email
{
    public class EmailSenderAndroid : IEmailSender
    {
        private readonly IActivityMonitor activityMonitor;
        private readonly IDialogPresenter dialogPresenter;

        public EmailSenderAndroid(IActivityMonitor activityMonitor, IDialogPresenter dialogPresenter)
        {
            this.activityMonitor = activityMonitor ?? throw new ArgumentNullException(nameof(activityMonitor));
            this.dialogPresenter = dialogPresenter ?? throw new ArgumentNullException(nameof(dialogPresenter));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Send(EmailDataBuilder emailDataBuilder)
        {
            var email = new Intent(Intent.ActionSend);
            // Declares the content as an RFC 822 email message.
            email.SetType("message/rfc822");
            // Recipients, as an array, and the subject are always added, even when empty; the body
            // is added only when it is non-empty.
            email.PutExtra(Intent.ExtraEmail, emailDataBuilder.Addresses.ToArray());
            email.PutExtra(Intent.ExtraSubject, emailDataBuilder.Subject);
            if (!string.IsNullOrEmpty(emailDataBuilder.Body))
            {
                email.PutExtra(Intent.ExtraText, emailDataBuilder.Body);
            }

            try
            {
                // With no current activity, the null-conditional skips the launch and no dialog
                // appears either.
                activityMonitor.CurrentActivity?.StartActivityForResult(Intent.CreateChooser(email, CyrodorStrings.SendEmailActionTitle), 1015);
            }
            catch (ActivityNotFoundException)
            {
                // Only ActivityNotFoundException is caught, and the OK button has a null callback,
                // so tapping it runs no extra action.
                dialogPresenter.Show(new SystemDialogBuilder()
                                     .SetMessage(CyrodorStrings.SendEmailNoClientInstalled)
                                     .AddButton(new DialogButton(CyrodorStrings.OK, DialogButtonStyle.Normal, null))
                                     .Build());

            }
        }

        /// <summary>
        /// Empty hook that subclasses can override to release resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
