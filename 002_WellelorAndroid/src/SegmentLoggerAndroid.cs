/*
 * Forwards analytics calls to the native SegmentProxy and AppsflyerProxy bindings, and every call
 * receives the same Android context captured in the constructor. Identify, Screen and Track first
 * turn their managed property lists into a dictionary of Java objects through ConvertProperty.
 * Initialize builds an AppsflyerConfig with the plugin enabled and PBA integration disabled. It
 * passes the caller's debug flag both inside that config and as the last argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Com.Cyrodor.Musicnativebindingandroidlib;
using Communication.Segment;
using Java.Lang;
using Cyrodor.UI.App;
using Integer = Java.Lang.Integer;
using String = Java.Lang.String;

namespace Wellelor.Android
{
    /// <summary>
    /// SegmentLoggerAndroid
    /// </summary>
    public class SegmentLoggerAndroid : ISegmentLoggerImp
    {
        /// <summary>
        /// Set once from the injected application context and handed unchanged to every proxy call.
        /// </summary>
        private readonly Context context;

        /// <summary>
        /// Create a SegmentLoggerAndroid
        /// </summary>
        public SegmentLoggerAndroid(AndroidApplicationContext androidApplicationContext)
        {
            this.context = (Context)androidApplicationContext;
        }

        #region ISegmentLogger Implementation
        
        /// <summary>
        /// Read through the native binding on every access; nothing is cached here.
        /// </summary>
        public string AppsFlyerId => AppsflyerProxy.GetAppsFlyerUID(this.context);
        
        /// <summary>
        /// Alias
        /// </summary>
        /// <param name="newID"></param>
        public void Alias(string newID) => SegmentProxy.Alias(this.context, newID);

        /// <summary>
        /// Flush
        /// </summary>
        public void Flush() => SegmentProxy.Flush(this.context);

        /// <summary>
        /// Identify
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="traits"></param>
        public void Identify(string userID, List<ISegmentLogProperty> traits) => 
            SegmentProxy.Identify(this.context, userID, ConvertProperty(traits));

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="key"></param>
        /// <param name="proxyAddress"></param>
        /// <param name="debugEnabled"></param>
        public void Initialize(string key, string proxyAddress, bool debugEnabled) => 
            SegmentProxy.Initialize(this.context, key, false, 
                new AppsflyerConfig
                {
                    AppsflyerPluginEnabled = true, 
                    DebugEnabled = debugEnabled,
                    PBAIntegrationEnabled = false
                },
                proxyAddress,
                debugEnabled);

        /// <summary>
        /// Reset
        /// </summary>
        public void Reset() => SegmentProxy.Reset(this.context);

        /// <summary>
        /// Screen
        /// </summary>
        /// <param name="screenID"></param>
        /// <param name="properties"></param>
        public void Screen(string screenID, List<ISegmentLogProperty> properties) => SegmentProxy.Screen(this.context, screenID, ConvertProperty(properties));

        /// <summary>
        /// Track
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="properties"></param>
        public void Track(string eventName, List<ISegmentLogProperty> properties) => 
            SegmentProxy.Track(this.context, eventName, ConvertProperty(properties));
        #endregion

        /// <summary>
        /// Builds a name-to-Java-object map from the property list. Entries with a null Name,
        /// string properties with a null Value, and property types other than the four handled are
        /// dropped without error. The list itself must not be null, because the foreach would throw
        /// NullReferenceException.
        /// </summary>
        private static System.Collections.Generic.IDictionary<string, Java.Lang.Object> ConvertProperty(List<ISegmentLogProperty> properties)
        {
            var convertedProperties = new Dictionary<string, Java.Lang.Object>();
            foreach (var prop in properties)
            {
                if (prop.Name != null)
                {
                    switch (prop)
                    {
                        case SegmentLogStringProperty stringProp:
                            if (stringProp.Value != null)
                            {
                                // Dictionary.Add throws ArgumentException if two kept properties
                                // share a Name, whichever case adds them.
                                convertedProperties.Add(prop.Name, new String(stringProp.Value));
                            }
                            break;
                        case SegmentLogIntProperty intProp:
                            // Ints and booleans are boxed into Java wrapper objects through
                            // ValueOf, so the native side receives Java types.
                            convertedProperties.Add(prop.Name, Integer.ValueOf(intProp.Value));
                            break;
                        case SegmentLogStringArrayProperty stringArrayProp:
                        {
                            var stringArray = stringArrayProp.Values;
                            // Unlike a null string value, a null Values still produces an entry,
                            // holding a zero-length Java array; Values {"a","b"} gives a length-2
                            // array filled in enumeration order.
                            var stringArrayCount = stringArray != null ? stringArray.Count() : 0;
                            var nativeStringArray = new String[stringArrayCount];
                            if (stringArray != null)
                            {
                                // Values is only enumerated, so a separate counter supplies the
                                // array index.
                                int position = 0;
                                foreach (var s in stringArray)
                                {
                                    nativeStringArray[position] = new String(s);
                                    position++;
                                }
                            }
                            convertedProperties.Add(prop.Name, nativeStringArray);
                            break;
                        }
                        case SegmentLogBooleanProperty boolProp:
                            convertedProperties.Add(prop.Name, Java.Lang.Boolean.ValueOf(boolProp.Value));
                            break;
                    }
                }
            }
            return convertedProperties;
        }
    }
}
