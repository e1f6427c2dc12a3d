/*
 * Presents a Java settings interface to managed code as properties, each joining a Java getter and
 * setter through Register attributes so that reads and writes reach the Java object across JNI. A
 * Java object typed only as this interface is wrapped in the invoker named on the interface's
 * Register attribute. Where the Java names pair get or is with set, they form one property.
 * doesRestrictToCustomPlayer and setRestrictToCustomPlayer stay two separate methods, so that flag
 * is read and written through different members.
 */
using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='ImaSdkSettings']"
	[Register ("com/google/ads/interactivemedia/v3/api/ImaSdkSettings", "", "Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker")]
	public interface IImaSdkSettings : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable
	{
		/// <summary>
		/// Each accessor is bound by its Register attribute: the Java method name, the JNI
		/// signature ("()Z" returns boolean, "(Z)V" takes one) and the invoker handler in the
		/// Cyrodor.IMA.Android assembly. All three must match the Java API and the invoker, or the
		/// call is not wired.
		/// </summary>
		bool AutoPlayAdBreaks {
			// Getter handler names are Get, then the Java method name, then Handler, with no
			// parameter suffix because "()Z" takes no arguments.
			[Register ("getAutoPlayAdBreaks", "()Z", "GetGetAutoPlayAdBreaksHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] get;
			// Setter handlers append the mangled parameters: the single boolean in "(Z)V" becomes
			// the _Z in GetSetAutoPlayAdBreaks_ZHandler.
			[Register ("setAutoPlayAdBreaks", "(Z)V", "GetSetAutoPlayAdBreaks_ZHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] set;
		}

		/// <summary>
		/// Bound from isDebugMode rather than a get method, yet it still forms one property with
		/// setDebugMode.
		/// </summary>
		bool DebugMode {
			[Register ("isDebugMode", "()Z", "GetIsDebugModeHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] get;
			[Register ("setDebugMode", "(Z)V", "GetSetDebugMode_ZHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='ImaSdkSettings']/method[@name='doesRestrictToCustomPlayer' and count(parameter)=0]"
		[Register ("doesRestrictToCustomPlayer", "()Z", "GetDoesRestrictToCustomPlayerHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")]
		bool DoesRestrictToCustomPlayer ();

		/// <summary>
		/// Both accessors name a raw java/util/Map, so the string-to-string typing exists only in
		/// this C# declaration.
		/// </summary>
		global::System.Collections.Generic.IDictionary<string, string> FeatureFlags {
			[Register ("getFeatureFlags", "()Ljava/util/Map;", "GetGetFeatureFlagsHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] get;
			// Reference parameters are spelled into the handler name with slashes and the
			// semicolon turned into underscores: Ljava/util/Map; becomes _Ljava_util_Map_.
			[Register ("setFeatureFlags", "(Ljava/util/Map;)V", "GetSetFeatureFlags_Ljava_util_Map_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] set;
		}

		/// <summary>
		/// Language and the string properties after it share one shape: the getter
		/// "()Ljava/lang/String;" returns a Java String, and the setter "(Ljava/lang/String;)V"
		/// takes one String and returns nothing.
		/// </summary>
		string Language {
			[Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] get;
			[Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] set;
		}

		int MaxRedirects {
			[Register ("getMaxRedirects", "()I", "GetGetMaxRedirectsHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] get;
			[Register ("setMaxRedirects", "(I)V", "GetSetMaxRedirects_IHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] set;
		}

		string PlayerType {
			[Register ("getPlayerType", "()Ljava/lang/String;", "GetGetPlayerTypeHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] get;
			[Register ("setPlayerType", "(Ljava/lang/String;)V", "GetSetPlayerType_Ljava_lang_String_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] set;
		}

		string PlayerVersion {
			[Register ("getPlayerVersion", "()Ljava/lang/String;", "GetGetPlayerVersionHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] get;
			[Register ("setPlayerVersion", "(Ljava/lang/String;)V", "GetSetPlayerVersion_Ljava_lang_String_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] set;
		}

		string Ppid {
			[Register ("getPpid", "()Ljava/lang/String;", "GetGetPpidHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] get;
			[Register ("setPpid", "(Ljava/lang/String;)V", "GetSetPpid_Ljava_lang_String_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] set;
		}

		string SessionId {
			[Register ("getSessionId", "()Ljava/lang/String;", "GetGetSessionIdHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] get;
			[Register ("setSessionId", "(Ljava/lang/String;)V", "GetSetSessionId_Ljava_lang_String_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")] set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='ImaSdkSettings']/method[@name='setRestrictToCustomPlayer' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setRestrictToCustomPlayer", "(Z)V", "GetSetRestrictToCustomPlayer_ZHandler:Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettingsInvoker, Cyrodor.IMA.Android")]
		void SetRestrictToCustomPlayer (bool p0);

	}
}
