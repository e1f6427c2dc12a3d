using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace MobileAPI.Model
{
    /// <summary>
    /// Defines TrackingConsentData
    /// </summary>
    [DataContract(Name = "TrackingConsentData")]
    public class TrackingConsentData
    {
        /// <summary>
        /// Gets or Sets Suid
        /// </summary>
        [DataMember(Name = "suid", EmitDefaultValue = true)]
        public string Suid { get; set; }

        /// <summary>
        /// Gets or Sets AuthorizationStatus
        /// </summary>
        [DataMember(Name = "authorizationStatus", EmitDefaultValue = false)]
        public int AuthorizationStatus { get; set; }
    }
}
