// Stand-in for Google's User Messaging Platform (UMP 2.1, bound as Xamarin.Google.UserMesssagingPlatform).
// The device stands for a user in a consent region: an info update makes privacy options required, and a
// required form is shown and answered (dismissed without error) at once.
namespace Xamarin.Google.UserMesssagingPlatform
{
    public static partial class UserMessagingPlatform
    {
        static readonly ConsentInformation consentInformation = new ConsentInformation();

        public static int FormsShown { get; private set; }

        public static IConsentInformation GetConsentInformation(global::Android.Content.Context context) => consentInformation;

        /// <summary>
        /// The form is shown and dismissed at once and synchronously, only when consent is
        /// Required, while the library loads the form over the network and calls back later.
        /// </summary>
        public static void LoadAndShowConsentFormIfRequired(global::Android.Content.Context activity, IConsentFormOnConsentFormDismissedListener listener)
        {
            if (consentInformation.ConsentStatus == ConsentInformation.ConsentStatusRequired)
            {
                FormsShown++;
                consentInformation.ConsentStatus = ConsentInformation.ConsentStatusObtained;
            }
            listener.OnConsentFormDismissed(null);
        }

        public static void ShowPrivacyOptionsForm(global::Android.Content.Context activity, IConsentFormOnConsentFormDismissedListener listener)
        {
            FormsShown++;
            listener.OnConsentFormDismissed(null);
        }
    }

    public partial interface IConsentInformation : global::Android.Runtime.IJavaObject
    {
        ConsentInformationPrivacyOptionsRequirementStatus PrivacyOptionsRequirementStatus { get; }

        void RequestConsentInfoUpdate(global::Android.Content.Context activity, ConsentRequestParameters parameters,
            IConsentInformationOnConsentInfoUpdateSuccessListener successListener,
            IConsentInformationOnConsentInfoUpdateFailureListener failureListener);
    }

    public partial class ConsentInformation : global::Java.Lang.Object, IConsentInformation
    {
        /// <summary>
        /// The library's NotRequired status (1) has no constant here, and ConsentStatus can be set,
        /// unlike the library's read-only status.
        /// </summary>
        public const int ConsentStatusUnknown = 0;
        public const int ConsentStatusRequired = 2;
        public const int ConsentStatusObtained = 3;

        public int ConsentStatus { get; set; } = ConsentStatusUnknown;

        public ConsentInformationPrivacyOptionsRequirementStatus PrivacyOptionsRequirementStatus { get; private set; } = ConsentInformationPrivacyOptionsRequirementStatus.Unknown;

        public void RequestConsentInfoUpdate(global::Android.Content.Context activity, ConsentRequestParameters parameters,
            IConsentInformationOnConsentInfoUpdateSuccessListener successListener,
            IConsentInformationOnConsentInfoUpdateFailureListener failureListener)
        {
            // The parameters are ignored and the update always succeeds at once, never calling the
            // failure listener, while the library answers asynchronously and can fail.
            if (ConsentStatus == ConsentStatusUnknown)
                ConsentStatus = ConsentStatusRequired;
            PrivacyOptionsRequirementStatus = ConsentInformationPrivacyOptionsRequirementStatus.Required;
            successListener.OnConsentInfoUpdateSuccess();
        }
    }

    public sealed partial class ConsentInformationPrivacyOptionsRequirementStatus : global::Java.Lang.Object
    {
        public static readonly ConsentInformationPrivacyOptionsRequirementStatus Unknown = new ConsentInformationPrivacyOptionsRequirementStatus();
        public static readonly ConsentInformationPrivacyOptionsRequirementStatus NotRequired = new ConsentInformationPrivacyOptionsRequirementStatus();
        public static readonly ConsentInformationPrivacyOptionsRequirementStatus Required = new ConsentInformationPrivacyOptionsRequirementStatus();
    }

    public partial class ConsentRequestParameters : global::Java.Lang.Object
    {
        public partial class Builder : global::Java.Lang.Object
        {
            public ConsentRequestParameters Build() => new ConsentRequestParameters();
        }
    }

    public partial class FormError : global::Java.Lang.Object
    {
        public string Message { get; set; }
    }

    public partial interface IConsentInformationOnConsentInfoUpdateSuccessListener : global::Android.Runtime.IJavaObject
    {
        void OnConsentInfoUpdateSuccess();
    }

    public partial interface IConsentInformationOnConsentInfoUpdateFailureListener : global::Android.Runtime.IJavaObject
    {
        void OnConsentInfoUpdateFailure(FormError formError);
    }

    public partial interface IConsentFormOnConsentFormDismissedListener : global::Android.Runtime.IJavaObject
    {
        void OnConsentFormDismissed(FormError formError);
    }
}
