// Stand-in for the Marketing Cloud push module (com.salesforce.marketingcloud.sfmcsdk.modules.push):
// its registration (device id) and in-app message manager.
using Com.Salesforce.Marketingcloud.Messages.Iam;
using Com.Salesforce.Marketingcloud.Sfmcsdk.Modules;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push
{
    public partial class PushModuleInterface : global::Java.Lang.Object, IModuleInterface
    {
        public PushModuleInterface(MarketingCloudConfig config)
        {
            Config = config;
            RegistrationManager = new RegistrationManager { DeviceId = global::System.Guid.NewGuid().ToString() };
            InAppMessageManager = new InAppMessageManager();
        }

        /// <summary>
        /// Each module built here gets a new random GUID as its device id, while the SDK keeps one
        /// stored id for the installation.
        /// </summary>
        public MarketingCloudConfig Config { get; }
        public RegistrationManager RegistrationManager { get; }
        public InAppMessageManager InAppMessageManager { get; }
    }

    public partial interface IPushModuleReadyListener : IModuleReadyListener
    {
        void Ready(PushModuleInterface module);
    }
}

namespace Com.Salesforce.Marketingcloud
{
    public partial class RegistrationManager : global::Java.Lang.Object
    {
        public string DeviceId { get; set; }
    }
}
