using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace MobileAPI.Model
{
    /// <summary>
    /// Defines ApplicationConfig
    /// </summary>
    [DataContract(Name = "ApplicationConfig")]
    public class ApplicationConfig : IEquatable<ApplicationConfig>
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationConfig" /> class.
        /// </summary>
        /// <param name="ipAddress">ipAddress.</param>
        /// <param name="adsConfig">adsConfig.</param>
        public ApplicationConfig(string ipAddress = null, AdsConfig adsConfig = null)
        {
            // Both values are stored as given with no validation. A null AdsConfig is allowed and
            // is omitted from the JSON because it uses EmitDefaultValue = false, while a null
            // IpAddress is written as an explicit null.
            IpAddress = ipAddress;
            AdsConfig = adsConfig;
        }
        
        /// <summary>
        /// Gets or Sets IpAddress
        /// </summary>
        [DataMember(Name = "ipAddress", EmitDefaultValue = true)]
        public string IpAddress { get; set; }

        /// <summary>
        /// Gets or Sets AdsConfig
        /// </summary>
        [DataMember(Name = "adsConfig", EmitDefaultValue = false)]
        public AdsConfig AdsConfig { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The nested AdsConfig is rendered through its own multi-line ToString, so its block
            // appears indented under the AdsConfig label; a null one renders as empty.
            var sb = new StringBuilder();
            sb.Append("class ApplicationConfig {\n");
            sb.Append("  IpAddress: ").Append(IpAddress).Append("\n");
            sb.Append("  AdsConfig: ").Append(AdsConfig).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Non-ApplicationConfig objects and null become null through the cast and compare
            // unequal.
            return this.Equals(input as ApplicationConfig);
        }

        /// <summary>
        /// Returns true if ApplicationConfig instances are equal
        /// </summary>
        /// <param name="input">Instance of ApplicationConfig to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ApplicationConfig input)
        {
            if (input == null)
                return false;

            // AdsConfig is compared by value through AdsConfig.Equals, so two separately built
            // configs with the same settings count as equal. Both null also counts as equal.
            return 
                (
                    this.IpAddress == input.IpAddress ||
                    (this.IpAddress != null &&
                    this.IpAddress.Equals(input.IpAddress))
                ) && 
                (
                    this.AdsConfig == input.AdsConfig ||
                    (this.AdsConfig != null &&
                    this.AdsConfig.Equals(input.AdsConfig))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Overflow wraps instead of throwing, even in a checked build.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                // Null members are skipped, so an instance with both members null hashes to the
                // seed 41.
                if (this.IpAddress != null)
                    hashCode = (hashCode * 59) + this.IpAddress.GetHashCode();
                // This uses AdsConfig's value-based hash, which keeps it consistent with the value
                // comparison in Equals.
                if (this.AdsConfig != null)
                    hashCode = (hashCode * 59) + this.AdsConfig.GetHashCode();
                return hashCode;
            }
        }
    }
}
