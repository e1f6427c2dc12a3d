/*
 * Describes a stream request that adds string identifiers, keys, tokens and options to the base
 * request members, all read from or written to the Java object through JNI. Most values are
 * read-only here. Only AdTagParameters, AuthToken, EnableNonce, Format, ManifestSuffix,
 * StreamActivityMonitorId and UseQAStreamBaseUrl register a Java setter, so the rest cannot be
 * changed through this interface. The Java.Lang import supplies the boxed Boolean type used by one
 * of them.
 */
using Android.Runtime;
using Java.Lang;

namespace Com.Google.Ads.Interactivemedia.V3.Api
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='StreamRequest']"
    [Register ("com/google/ads/interactivemedia/v3/api/StreamRequest", "", "Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker")]
    public interface IStreamRequest : global::Com.Google.Ads.Interactivemedia.V3.Api.IBaseRequest, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {

        /// <summary>
        /// This is the only writable map on the request. Its key and value types come from the C#
        /// declaration alone, because the JNI signature names a raw java/util/Map.
        /// </summary>
        global::System.Collections.Generic.IDictionary<string, string> AdTagParameters {
            [Register ("getAdTagParameters", "()Ljava/util/Map;", "GetGetAdTagParametersHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
            [Register ("setAdTagParameters", "(Ljava/util/Map;)V", "GetSetAdTagParameters_Ljava_util_Map_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            set;
        }

        /// <summary>
        /// AdTagUrl, ApiKey, AssetKey and the other plain string getters below share the
        /// "()Ljava/lang/String;" shape: they take no argument, return one Java String and have no
        /// registered setter.
        /// </summary>
        string AdTagUrl {
            [Register ("getAdTagUrl", "()Ljava/lang/String;", "GetGetAdTagUrlHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
        }

        string ApiKey {
            [Register ("getApiKey", "()Ljava/lang/String;", "GetGetApiKeyHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
        }

        string AssetKey {
            [Register ("getAssetKey", "()Ljava/lang/String;", "GetGetAssetKeyHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
        }

        /// <summary>
        /// AuthToken is one of the few strings with a setter, registered with one String parameter
        /// and a void return, "(Ljava/lang/String;)V".
        /// </summary>
        string AuthToken {
            [Register ("getAuthToken", "()Ljava/lang/String;", "GetGetAuthTokenHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
            [Register ("setAuthToken", "(Ljava/lang/String;)V", "GetSetAuthToken_Ljava_lang_String_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            set;
        }

        string ContentSourceId {
            [Register ("getContentSourceId", "()Ljava/lang/String;", "GetGetContentSourceIdHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
        }

        string ContentSourceUrl {
            [Register ("getContentSourceUrl", "()Ljava/lang/String;", "GetGetContentSourceUrlHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
        }

        string CustomAssetKey {
            [Register ("getCustomAssetKey", "()Ljava/lang/String;", "GetGetCustomAssetKeyHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
        }

        /// <summary>
        /// Uses primitive Z, so unlike UseQAStreamBaseUrl it always holds true or false and has no
        /// null state.
        /// </summary>
        bool EnableNonce {
            [Register ("getEnableNonce", "()Z", "GetGetEnableNonceHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
            [Register ("setEnableNonce", "(Z)V", "GetSetEnableNonce_ZHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            set;
        }

        /// <summary>
        /// StreamRequestStreamFormat is the flattened C# name of the nested Java class
        /// StreamRequest$StreamFormat. The $ in both JNI signatures marks that nesting, and the
        /// setter's handler suffix turns it into _StreamRequest_StreamFormat_.
        /// </summary>
        global::Com.Google.Ads.Interactivemedia.V3.Api.StreamRequestStreamFormat Format {
            [Register ("getFormat", "()Lcom/google/ads/interactivemedia/v3/api/StreamRequest$StreamFormat;", "GetGetFormatHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
            [Register ("setFormat", "(Lcom/google/ads/interactivemedia/v3/api/StreamRequest$StreamFormat;)V", "GetSetFormat_Lcom_google_ads_interactivemedia_v3_api_StreamRequest_StreamFormat_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            set;
        }

        string LiveStreamEventId {
            [Register ("getLiveStreamEventId", "()Ljava/lang/String;", "GetGetLiveStreamEventIdHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
        }

        /// <summary>
        /// Writable like AuthToken, and its setter handler name follows the same
        /// _Ljava_lang_String_ suffix rule.
        /// </summary>
        string ManifestSuffix {
            [Register ("getManifestSuffix", "()Ljava/lang/String;", "GetGetManifestSuffixHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
            [Register ("setManifestSuffix", "(Ljava/lang/String;)V", "GetSetManifestSuffix_Ljava_lang_String_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            set;
        }

        string NetworkCode {
            [Register ("getNetworkCode", "()Ljava/lang/String;", "GetGetNetworkCodeHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
        }

        /// <summary>
        /// Read-only, unlike AuthToken above, so this interface offers no way to assign this token.
        /// </summary>
        string OAuthToken {
            [Register ("getOAuthToken", "()Ljava/lang/String;", "GetGetOAuthTokenHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
        }

        string ProjectNumber {
            [Register ("getProjectNumber", "()Ljava/lang/String;", "GetGetProjectNumberHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
        }

        string Region {
            [Register ("getRegion", "()Ljava/lang/String;", "GetGetRegionHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
        }

        string StreamActivityMonitorId {
            [Register ("getStreamActivityMonitorId", "()Ljava/lang/String;", "GetGetStreamActivityMonitorIdHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
            [Register ("setStreamActivityMonitorId", "(Ljava/lang/String;)V", "GetSetStreamActivityMonitorId_Ljava_lang_String_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            set;
        }

        /// <summary>
        /// Typed as the boxed Java.Lang.Boolean through Ljava/lang/Boolean;, so it has three
        /// states: true, false or a null reference. The primitive bool properties here cannot
        /// express the null state.
        /// </summary>
        global::Java.Lang.Boolean UseQAStreamBaseUrl {
            [Register ("getUseQAStreamBaseUrl", "()Ljava/lang/Boolean;", "GetGetUseQAStreamBaseUrlHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
            [Register ("setUseQAStreamBaseUrl", "(Ljava/lang/Boolean;)V", "GetSetUseQAStreamBaseUrl_Ljava_lang_Boolean_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            set;
        }

        /// <summary>
        /// Last of the read-only string getters. Like the others it has only a get accessor, so a
        /// managed implementer needs to supply only a value.
        /// </summary>
        string VideoId {
            [Register ("getVideoId", "()Ljava/lang/String;", "GetGetVideoIdHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequestInvoker, Cyrodor.IMA.Android")]
            get;
        }

    }
}
