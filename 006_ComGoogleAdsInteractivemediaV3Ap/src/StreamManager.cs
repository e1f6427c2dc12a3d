/*
 * Describes a stream manager that adds stream data to the base manager members and the inherited
 * ad progress. It reports the stream's cue points and id, and converts positions between stream
 * time and content time. Each conversion comes in a double form bound as (D)D and a long form
 * bound as (J)J whose names mark milliseconds, so the two units must not be mixed.
 * GetPreviousCuePointForStreamTime and its Ms twin take a stream time in the same two forms and
 * return one ICuePoint. LoadThirdPartyStream and ReplaceAdTagParameters pass string maps over
 * erased java/util List and Map signatures.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Google.Ads.Interactivemedia.V3.Api.Player;

namespace Com.Google.Ads.Interactivemedia.V3.Api
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='StreamManager']"
    [Register ("com/google/ads/interactivemedia/v3/api/StreamManager", "", "Com.Google.Ads.Interactivemedia.V3.Api.IStreamManagerInvoker")]
    public interface IStreamManager : global::Com.Google.Ads.Interactivemedia.V3.Api.IBaseManager, global::Com.Google.Ads.Interactivemedia.V3.Api.Player.IAdProgressProvider, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {

        /// <summary>
        /// The getter is bound to "()Ljava/util/List;", which carries no element type, so only this
        /// declaration makes ICuePoint the element type. With no setter, the list can only be read
        /// from Java, never assigned through this interface.
        /// </summary>
        global::System.Collections.Generic.IList<global::Com.Google.Ads.Interactivemedia.V3.Api.ICuePoint> CuePoints {
            // Handler and invoker here are both IStreamManagerInvoker, not the base manager's
            // invoker, so this getter is dispatched through this interface's own wrapper.
            [Register ("getCuePoints", "()Ljava/util/List;", "GetGetCuePointsHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamManagerInvoker, Cyrodor.IMA.Android")]
            get;
        }

        /// <summary>
        /// Read-only: only getStreamId is registered, so there is no way to set the id through this
        /// interface.
        /// </summary>
        string StreamId {
            [Register ("getStreamId", "()Ljava/lang/String;", "GetGetStreamIdHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamManagerInvoker, Cyrodor.IMA.Android")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='StreamManager']/method[@name='getContentTimeForStreamTime' and count(parameter)=1 and parameter[1][@type='double']]"
        [Register ("getContentTimeForStreamTime", "(D)D", "GetGetContentTimeForStreamTime_DHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamManagerInvoker, Cyrodor.IMA.Android")]
        double GetContentTimeForStreamTime (double p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='StreamManager']/method[@name='getContentTimeMsForStreamTimeMs' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("getContentTimeMsForStreamTimeMs", "(J)J", "GetGetContentTimeMsForStreamTimeMs_JHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamManagerInvoker, Cyrodor.IMA.Android")]
        long GetContentTimeMsForStreamTimeMs (long p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='StreamManager']/method[@name='getPreviousCuePointForStreamTime' and count(parameter)=1 and parameter[1][@type='double']]"
        [Register ("getPreviousCuePointForStreamTime", "(D)Lcom/google/ads/interactivemedia/v3/api/CuePoint;", "GetGetPreviousCuePointForStreamTime_DHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamManagerInvoker, Cyrodor.IMA.Android")]
        global::Com.Google.Ads.Interactivemedia.V3.Api.ICuePoint GetPreviousCuePointForStreamTime (double p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='StreamManager']/method[@name='getPreviousCuePointForStreamTimeMs' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("getPreviousCuePointForStreamTimeMs", "(J)Lcom/google/ads/interactivemedia/v3/api/CuePoint;", "GetGetPreviousCuePointForStreamTimeMs_JHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamManagerInvoker, Cyrodor.IMA.Android")]
        global::Com.Google.Ads.Interactivemedia.V3.Api.ICuePoint GetPreviousCuePointForStreamTimeMs (long p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='StreamManager']/method[@name='getStreamTimeForContentTime' and count(parameter)=1 and parameter[1][@type='double']]"
        [Register ("getStreamTimeForContentTime", "(D)D", "GetGetStreamTimeForContentTime_DHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamManagerInvoker, Cyrodor.IMA.Android")]
        double GetStreamTimeForContentTime (double p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='StreamManager']/method[@name='getStreamTimeMsForContentTimeMs' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("getStreamTimeMsForContentTimeMs", "(J)J", "GetGetStreamTimeMsForContentTimeMs_JHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamManagerInvoker, Cyrodor.IMA.Android")]
        long GetStreamTimeMsForContentTimeMs (long p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='StreamManager']/method[@name='loadThirdPartyStream' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;java.util.Map&lt;java.lang.String, java.lang.String&gt;&gt;']]"
        [Register ("loadThirdPartyStream", "(Ljava/lang/String;Ljava/util/List;)V", "GetLoadThirdPartyStream_Ljava_lang_String_Ljava_util_List_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamManagerInvoker, Cyrodor.IMA.Android")]
        void LoadThirdPartyStream (string p0, global::System.Collections.Generic.IList<global::System.Collections.Generic.IDictionary<string, string>> p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='StreamManager']/method[@name='replaceAdTagParameters' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
        [Register ("replaceAdTagParameters", "(Ljava/util/Map;)V", "GetReplaceAdTagParameters_Ljava_util_Map_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamManagerInvoker, Cyrodor.IMA.Android")]
        void ReplaceAdTagParameters (global::System.Collections.Generic.IDictionary<string, string> p0);

    }
}
