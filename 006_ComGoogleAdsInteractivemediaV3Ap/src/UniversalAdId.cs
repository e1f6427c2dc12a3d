/*
 * Exposes two read-only strings from a Java object, the registry and the value of an ad id, each
 * read through its own getter with no setter.
 */
using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='UniversalAdId']"
    [Register ("com/google/ads/interactivemedia/v3/api/UniversalAdId", "", "Com.Google.Ads.Interactivemedia.V3.Api.IUniversalAdIdInvoker")]
    public interface IUniversalAdId : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {

        /// <summary>
        /// Both getters use "()Ljava/lang/String;" and take no argument, so the pair can only be
        /// read, never assigned, through this interface.
        /// </summary>
        string AdIdRegistry {
            [Register ("getAdIdRegistry", "()Ljava/lang/String;", "GetGetAdIdRegistryHandler:Com.Google.Ads.Interactivemedia.V3.Api.IUniversalAdIdInvoker, Cyrodor.IMA.Android")]
            get;
        }

        string AdIdValue {
            [Register ("getAdIdValue", "()Ljava/lang/String;", "GetGetAdIdValueHandler:Com.Google.Ads.Interactivemedia.V3.Api.IUniversalAdIdInvoker, Cyrodor.IMA.Android")]
            get;
        }

    }
}
