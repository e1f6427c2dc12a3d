/*
 * Wraps a Java object that exposes one string, its name, through a read-only getter bound to
 * getName. A Java object typed as this interface is wrapped in the invoker named on the Register
 * attribute.
 */
using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='UiElement']"
    [Register ("com/google/ads/interactivemedia/v3/api/UiElement", "", "Com.Google.Ads.Interactivemedia.V3.Api.IUiElementInvoker")]
    public interface IUiElement : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {

        string Name {
            [Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Google.Ads.Interactivemedia.V3.Api.IUiElementInvoker, Cyrodor.IMA.Android")]
            get;
        }

    }
}
