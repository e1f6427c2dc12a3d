// Stand-in for com.salesforce.marketingcloud.sfmcsdk.SFMCSdk (Marketing Cloud SDK 8): Configure builds the
// module config through the caller's builder function and reports the init status; RequestSdk hands the
// configured SDK to the listener on a worker thread, as the SDK does (queued until Configure ran).
using System.Collections.Generic;
using Com.Salesforce.Marketingcloud.Sfmcsdk.Modules;
using Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push;

namespace Com.Salesforce.Marketingcloud.Sfmcsdk
{
    public partial class SFMCSdk : global::Java.Lang.Object
    {
        static SFMCSdk instance;
        static readonly List<ISFMCSdkReadyListener> pending = new List<ISFMCSdkReadyListener>();

        SFMCSdk(SFMCSdkModuleConfig config)
        {
            Config = config;
            Identity = new Identity();
            PushModule = new PushModuleInterface(config.PushModuleConfig);
        }

        public SFMCSdkModuleConfig Config { get; }
        public Identity Identity { get; }
        public PushModuleInterface PushModule { get; }

        public static void Configure(global::Android.Content.Context context, SFMCSdkModuleConfig config, global::Kotlin.Jvm.Functions.IFunction1 initListener)
        {
            instance = new SFMCSdk(config);
            // The status is Success whenever a push config was given, and it is reported at once
            // on the caller's thread, while the SDK reports it only after its modules have
            // initialized.
            initListener?.Invoke(new SFMCSdkInitializationStatus(config.PushModuleConfig != null ? SFMCSdkInitializationStatus.Success : SFMCSdkInitializationStatus.Failure));
            // Listeners queued before Configure are called here synchronously on Configure's
            // thread, not on a worker thread as RequestSdk does once the SDK is configured.
            var waiting = pending.ToArray();
            pending.Clear();
            foreach (var listener in waiting)
                listener.Ready(instance);
        }

        public static void RequestSdk(ISFMCSdkReadyListener listener)
        {
            if (instance == null)
                pending.Add(listener);
            else
                global::System.Threading.Tasks.Task.Run(() => listener.Ready(instance));
        }

        public void Mp(IPushModuleReadyListener listener)
        {
            listener.Ready(PushModule);
        }
    }

    public partial interface ISFMCSdkReadyListener : global::Android.Runtime.IJavaObject
    {
        void Ready(SFMCSdk sdk);
    }

    public partial class SFMCSdkInitializationStatus : global::Java.Lang.Object
    {
        public const int Success = 0;
        public const int Failure = 1;

        public SFMCSdkInitializationStatus(int status) { Status = status; }

        public int Status { get; }
    }

    /// <summary>The contact the device belongs to.</summary>
    public partial class Identity : global::Java.Lang.Object
    {
        public string ProfileId { get; private set; }

        public void SetProfileId(string profileId) { ProfileId = profileId; }
    }

    public partial class SFMCSdkModuleConfig : global::Java.Lang.Object
    {
        public MarketingCloudConfig PushModuleConfig { get; private set; }

        public static SFMCSdkModuleConfig Build(global::Kotlin.Jvm.Functions.IFunction1 builderFunction)
        {
            var builder = (Builder)builderFunction.Invoke(new Builder());
            return new SFMCSdkModuleConfig { PushModuleConfig = builder?.PushModuleConfig };
        }

        public partial class Builder : global::Java.Lang.Object
        {
            public MarketingCloudConfig PushModuleConfig { get; set; }
        }
    }
}
