// Stand-in for com.salesforce.marketingcloud.sfmcsdk.modules.ModuleInterface and its ready listener.
namespace Com.Salesforce.Marketingcloud.Sfmcsdk.Modules
{
    public partial interface IModuleInterface : global::Android.Runtime.IJavaObject
    {
    }

    public partial interface IModuleReadyListener : global::Android.Runtime.IJavaObject
    {
        void Ready(IModuleInterface module);
    }
}
