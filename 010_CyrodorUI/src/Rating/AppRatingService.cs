/*
 * Decides when to ask for an app rating and runs a two-step prompt. Counters and the first-launch
 * date are written to user preferences through Save, so they persist across runs. Settings must
 * come from Initialize; without them StartReviewWorkflow does nothing. StartReviewWorkflow checks
 * every threshold, counts the attempt and shows the first prompt, and its "Not Really" answer
 * leads to the feedback prompt. Show wraps every answer to clear the held prompt first, which lets
 * a later workflow run and leaves Cancel with nothing to dismiss.
 */
using System;
using Cyrodor.UI.Dialog;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Rating
{
    /// <summary>
    /// Counts launches and points in the user preferences and, once every threshold of the
    /// settings is reached, asks whether the user enjoys the app: "Yes" leads to the store review,
    /// "Not Really" offers to send feedback, "Later" starts the point count again. "Yes" and
    /// "Don't ask me again" stop the prompts.
    /// </summary>
    public class AppRatingService : IAppRatingService
    {
        /// <summary>
        /// Preference keys; renaming any of them loses the values stored under the old name.
        /// </summary>
        private const string KEY_POINTS = "app_rating_points";
        private const string KEY_LAUNCHES = "app_rating_launches";
        private const string KEY_ATTEMPTS = "app_rating_attempts";
        private const string KEY_FIRST_LAUNCH = "app_rating_first_launch";
        private const string KEY_DONT_ASK_AGAIN = "app_rating_dont_ask_again";

        public AppRatingService(IUserPreference userPreference, IDialogPresenter dialogPresenter, IAppRatingImplementer implementer, ISystemTimeProvider timeProvider)
        {
            // All dependencies are required; a null throws during construction.
            this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
            this.dialogPresenter = dialogPresenter ?? throw new ArgumentNullException(nameof(dialogPresenter));
            this.implementer = implementer ?? throw new ArgumentNullException(nameof(implementer));
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
        }

        public bool DontAskAgain => userPreference.GetBool(KEY_DONT_ASK_AGAIN, false);

        /// <summary>
        /// A read-modify-write with no bounds; negative points lower the total.
        /// </summary>
        public void AddPoints(int points) => SetPoints(userPreference.GetInt(KEY_POINTS, 0) + points);

        public void AppLaunched()
        {
            // MinValue stands for "never recorded", so only the first call stores the date.
            if (userPreference.GetDate(KEY_FIRST_LAUNCH, DateTime.MinValue) == DateTime.MinValue)
            {
                SetFirstLaunch(timeProvider.Now());
            }
            // Every call adds one launch, including the first.
            SetNumberOfLaunch(userPreference.GetInt(KEY_LAUNCHES, 0) + 1);
        }

        public void Cancel()
        {
            // Does nothing when no prompt is held.
            if (prompt != null)
            {
                dialogPresenter.Dismiss(prompt);
                prompt = null;
            }
        }

        public AppRatingCallbackInfo GetAppRatingInfo()
        {
            // Falls back to now, so before any launch is recorded the elapsed time is zero.
            DateTime firstLaunch = userPreference.GetDate(KEY_FIRST_LAUNCH, timeProvider.Now());
            return new AppRatingCallbackInfo
            {
                ElapsedSinceFirstLaunch = timeProvider.Now() - firstLaunch,
                NumberOfLaunches = userPreference.GetInt(KEY_LAUNCHES, 0),
                NumberOfPoints = userPreference.GetInt(KEY_POINTS, 0),
                NumberOfAttempts = userPreference.GetInt(KEY_ATTEMPTS, 0)
            };
        }

        public void Initialize(AppRatingSettings settings)
        {
            // Can be called again to replace the settings; a null throws.
            this.settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        public void SetDontAskAgain(bool dontAskAgain) => Save(editor => editor.SetBool(KEY_DONT_ASK_AGAIN, dontAskAgain));

        public void SetFirstLaunch(DateTime firstLaunch) => Save(editor => editor.SetDate(KEY_FIRST_LAUNCH, firstLaunch));

        public void SetNumberOfLaunch(int numberOfLaunches) => Save(editor => editor.SetInt(KEY_LAUNCHES, numberOfLaunches));

        public void SetPoints(int points) => Save(editor => editor.SetInt(KEY_POINTS, points));

        public void StartReviewWorkflow()
        {
            AppRatingCallbackInfo info = GetAppRatingInfo();
            // Every condition must pass. Example: MinimumPoints 10, MinimumLaunches 3 and
            // MinimumDaysSinceFirstLaunch 2, with 12 points, 3 launches and 1 day elapsed, returns
            // here because of the day count.
            if (settings == null || DontAskAgain || !implementer.IsEnabled || prompt != null
                || info.NumberOfPoints < settings.MinimumPoints
                || info.NumberOfLaunches < settings.MinimumLaunches
                || info.ElapsedSinceFirstLaunch < TimeSpan.FromDays(settings.MinimumDaysSinceFirstLaunch))
            {
                return;
            }
            // The attempt is counted only when the prompt is about to appear.
            Save(editor => editor.SetInt(KEY_ATTEMPTS, info.NumberOfAttempts + 1));

            Show(CyrodorStrings.AppReviewPrompt,
                new DialogButton(CyrodorStrings.Yes, DialogButtonStyle.Normal, () =>
                {
                    settings.OnInitialFeedback?.Invoke(AppRatingInitialFeedbackStatus.Satisfied, GetAppRatingInfo());
                    // Stops all later prompts before the store review opens.
                    SetDontAskAgain(true);
                    settings.OnReview?.Invoke(AppRatingReviewStatus.LeaveReview, GetAppRatingInfo());
                    implementer.LaunchAppReview();
                }),
                new DialogButton(CyrodorStrings.NotReally, DialogButtonStyle.Normal, () =>
                {
                    settings.OnInitialFeedback?.Invoke(AppRatingInitialFeedbackStatus.NotSatisfied, GetAppRatingInfo());
                    AskForFeedback();
                }),
                new DialogButton(CyrodorStrings.Later, DialogButtonStyle.Cancel, () =>
                {
                    // Only the points reset; launches and elapsed days stay met, so the next
                    // prompt waits only for points to build up again.
                    SetPoints(0);
                    settings.OnInitialFeedback?.Invoke(AppRatingInitialFeedbackStatus.AskLater, GetAppRatingInfo());
                }));
        }

        private void AskForFeedback()
        {
            Show(CyrodorStrings.AppReviewInitialFeedbackPrompt,
                new DialogButton(CyrodorStrings.Yes, DialogButtonStyle.Normal, () =>
                {
                    settings.OnFeedback?.Invoke(AppRatingFeedbackStatus.LeaveFeedback, GetAppRatingInfo());
                    // The host's feedback action runs after the callback, if one was supplied.
                    settings.LeaveFeedbackAction?.Invoke();
                }),
                new DialogButton(CyrodorStrings.DontAsk, DialogButtonStyle.Normal, () =>
                {
                    SetDontAskAgain(true);
                    settings.OnFeedback?.Invoke(AppRatingFeedbackStatus.DontAskAgain, GetAppRatingInfo());
                }),
                new DialogButton(CyrodorStrings.Later, DialogButtonStyle.Cancel, () =>
                {
                    SetPoints(0);
                    settings.OnFeedback?.Invoke(AppRatingFeedbackStatus.AskLater, GetAppRatingInfo());
                }));
        }

        /// <summary>
        /// Wraps each button callback in place, then builds one system dialog, keeps it in prompt
        /// and shows it.
        /// </summary>
        private void Show(string message, params DialogButton[] buttons)
        {
            // Each answer first lets go of the prompt, so a later workflow can show again.
            for (int i = 0; i < buttons.Length; i++)
            {
                // Copied to a local so each wrapper captures its own callback rather than the
                // array slot that is being replaced.
                Action answer = buttons[i].Callback;
                buttons[i] = new DialogButton(buttons[i].Text, buttons[i].Style, () =>
                {
                    prompt = null;
                    answer();
                });
            }
            // The last button, Later in both prompts, also runs on cancel, so dismissing the
            // dialog counts as Later and still clears the prompt.
            prompt = new SystemDialogBuilder()
                .SetMessage(message)
                .AddButtons(buttons)
                .SetDefaultCancelAction(buttons[buttons.Length - 1].Callback)
                .Build();
            dialogPresenter.Show(prompt);
        }

        private void Save(Action<IUserPreferenceEditor> change)
        {
            // Each Save opens, changes and applies its own editor, so every call writes one
            // change.
            IUserPreferenceEditor editor = userPreference.Edit();
            change(editor);
            editor.ApplyChanges();
        }

        private readonly IUserPreference userPreference;
        private readonly IDialogPresenter dialogPresenter;
        private readonly IAppRatingImplementer implementer;
        private readonly ISystemTimeProvider timeProvider;
        private AppRatingSettings settings;
        /// <summary>
        /// Non-null while a prompt is showing; it stops a second workflow from stacking another
        /// prompt.
        /// </summary>
        private IDialog prompt;
    }
}
