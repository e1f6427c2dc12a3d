using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MobileAPI;

namespace MobileAPI.Model
{
    /// <summary>
    /// Gets or Sets ConnectionType
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ConnectionType
    {
        /// <summary>
        /// Enum Other for "Other"
        /// </summary>
        [EnumMember(Value = "Other")]
        Other = 1,

        /// <summary>
        /// Enum Cellular for "Cellular"
        /// </summary>
        [EnumMember(Value = "Cellular")]
        Cellular = 2,

        /// <summary>
        /// Enum WiFi for "WiFi"
        /// </summary>
        [EnumMember(Value = "WiFi")]
        WiFi = 3,

        /// <summary>
        /// Enum Desktop for "Desktop"
        /// </summary>
        [EnumMember(Value = "Desktop")]
        Desktop = 4,

        /// <summary>
        /// Enum Wimax for "Wimax"
        /// </summary>
        [EnumMember(Value = "Wimax")]
        Wimax = 5,

        /// <summary>
        /// Enum Bluetooth for "Bluetooth"
        /// </summary>
        [EnumMember(Value = "Bluetooth")]
        Bluetooth = 6
    }

}
