using System;
using Android.App;
using Wellelor.Core.Ads;
using Cyrodor.UI.Utils;
using Xamarin.Google.UserMesssagingPlatform;

namespace Wellelor.Android.Ads;

/// <summary>
/// A class describing the android ads consent manager type
/// </summary>
public class AdsConsentManagerAndroid : IAdsConsentManager
{
    /// <summary>
    /// The activity service wrapper for the current android activity
    /// </summary>
    private readonly IActivityService activityService;

    /// <summary>
    /// This is kept so the privacy options form opened by ShowConsentForm() runs the same
    /// completion action again when it is dismissed.
    /// </summary>
    private Action initializeAction;


    /// <summary>
    /// Creates a instance of the <see cref="AdsConsentManagerAndroid"/>
    /// </summary>
    /// <param name="activityService">The activity service wrapper for the current android activity</param>
    /// <exception cref="ArgumentNullException">Thrown when the activity service is null</exception>
    public AdsConsentManagerAndroid(IActivityService activityService)
    {
        this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
    }

    /// <summary>
    /// A method to dispose this manager
    /// </summary>
    public void Dispose()
    {
    }

    /// <summary>
    /// Gets a value indicating if the consent can be changed after a user has answered the first consent form
    /// </summary>
    /// <value>
    /// <c>True</c> if the consent can be changed, otherwise <c>False</c>
    /// </value>
    public bool CanChangeConsent { get; private set; }

    /// <summary>
    /// A method to initialize everything the ad consent needs to function
    /// </summary>
    /// <param name="action">Invoked when finished</param>
    public void Initialize(Action action)
    {
        initializeAction = action;

        // The first run requests a consent info update, then loads and shows the consent form only
        // if one is required.
        ShowConsentForm(false);
    }

    /// <summary>
    /// A method to show the ad privacy options form
    /// Invokes the initialize action once the form is dismissed
    /// </summary>
    public void ShowConsentForm()
    {
        // This path does not refresh CanChangeConsent. Each dismissal invokes the initialize
        // action again.
        UserMessagingPlatform.ShowPrivacyOptionsForm(activityService.Activity,
            new OnConsentFormDismissedListener(initializeAction));
    }

    /// <summary>
    /// A method to show consent form
    /// </summary>
    /// <param name="fromOptions">True if requested from options, false otherwise</param>
    private void ShowConsentForm(bool fromOptions)
    {
        var consentInformation = UserMessagingPlatform.GetConsentInformation(activityService.Activity);

        Action showForm = () =>
        {
            // This runs after the form is dismissed, whether or not the form reported an error.
            initializeAction?.Invoke();

            // The status is read again after dismissal, because answering the form can change the
            // privacy options requirement.
            CanChangeConsent = consentInformation.PrivacyOptionsRequirementStatus ==
                               ConsentInformationPrivacyOptionsRequirementStatus.Required;
        };

        if (fromOptions)
        {
            UserMessagingPlatform.ShowPrivacyOptionsForm(activityService.Activity,
                new OnConsentFormDismissedListener(showForm));
        }
        else
        {
            // This value comes from consent info cached before the update. It is refreshed when
            // showForm runs.
            CanChangeConsent = consentInformation.PrivacyOptionsRequirementStatus ==
                               ConsentInformationPrivacyOptionsRequirementStatus.Required;
            var parameters = new ConsentRequestParameters.Builder().Build();
            // The failure listener runs the same completion, so the initialize action also runs
            // when the update fails.
            consentInformation.RequestConsentInfoUpdate(activityService.Activity, parameters,
                new OnConsentInfoUpdateSuccessListener(activityService.Activity, showForm),
                new OnConsentInfoUpdateFailureListener(showForm));
        }
    }

    /// <summary>
    /// Consent info update success listener
    /// </summary>
    private class OnConsentInfoUpdateSuccessListener : Java.Lang.Object, IConsentInformationOnConsentInfoUpdateSuccessListener
    {
        private readonly Action initialize;
        private readonly Activity activity;

        public OnConsentInfoUpdateSuccessListener(Activity activity, Action initialize)
        {
            this.activity = activity;
            this.initialize = initialize;
        }

        public void OnConsentInfoUpdateSuccess()
        {
            // The dismissed listener still fires when no form is required, so the initialize
            // action runs on both paths.
            UserMessagingPlatform.LoadAndShowConsentFormIfRequired(activity, new OnConsentFormDismissedListener(initialize));
        }
    }

    /// <summary>
    /// Consent form dismissed listener
    /// </summary>
    private class OnConsentFormDismissedListener : Java.Lang.Object,
        IConsentFormOnConsentFormDismissedListener
    {
        private readonly Action initialize;

        public OnConsentFormDismissedListener(Action initialize)
        {
            this.initialize = initialize;
        }

        public void OnConsentFormDismissed(FormError formError)
        {
            // The form error is ignored. The action runs after both success and error.
            initialize.Invoke();
        }
    }


    /// <summary>
    /// Consent info update failure listener
    /// </summary>
    private class OnConsentInfoUpdateFailureListener : Java.Lang.Object,
        IConsentInformationOnConsentInfoUpdateFailureListener
    {
        private readonly Action initialize;

        public OnConsentInfoUpdateFailureListener(Action initialize)
        {
            this.initialize = initialize;
        }

        public void OnConsentInfoUpdateFailure(FormError formError)
        {
            initialize?.Invoke();
        }
    }
}
