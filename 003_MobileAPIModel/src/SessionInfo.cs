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
    /// Defines SessionInfo
    /// </summary>
    [DataContract(Name = "SessionInfo")]
    public class SessionInfo : IEquatable<SessionInfo>
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SessionInfo" /> class.
        /// </summary>
        /// <param name="loginIdentityId">loginIdentityId.</param>
        /// <param name="loginIdentityType">loginIdentityType.</param>
        /// <param name="suid">suid.</param>
        /// <param name="operatorId">operatorId.</param>
        /// <param name="subscriptionPlan">subscriptionPlan.</param>
        /// <param name="subscriptionType">subscriptionType.</param>
        public SessionInfo(string loginIdentityId = null, string loginIdentityType = null, string suid = null, string operatorId = null, string subscriptionPlan = null, string subscriptionType = null)
        {
            // The values are stored exactly as given, and nulls are serialized as explicit nulls,
            // since every member uses EmitDefaultValue = true.
            LoginIdentityId = loginIdentityId;
            LoginIdentityType = loginIdentityType;
            Suid = suid;
            OperatorId = operatorId;
            SubscriptionPlan = subscriptionPlan;
            SubscriptionType = subscriptionType;
        }
        
        /// <summary>
        /// Gets or Sets LoginIdentityId
        /// </summary>
        [DataMember(Name = "loginIdentityId", EmitDefaultValue = true)]
        public string LoginIdentityId { get; set; }

        /// <summary>
        /// Gets or Sets LoginIdentityType
        /// </summary>
        [DataMember(Name = "loginIdentityType", EmitDefaultValue = true)]
        public string LoginIdentityType { get; set; }

        /// <summary>
        /// Gets or Sets Suid
        /// </summary>
        [DataMember(Name = "suid", EmitDefaultValue = true)]
        public string Suid { get; set; }

        /// <summary>
        /// Gets or Sets OperatorId
        /// </summary>
        [DataMember(Name = "operatorId", EmitDefaultValue = true)]
        public string OperatorId { get; set; }

        /// <summary>
        /// Gets or Sets SubscriptionPlan
        /// </summary>
        [DataMember(Name = "subscriptionPlan", EmitDefaultValue = true)]
        public string SubscriptionPlan { get; set; }

        /// <summary>
        /// Gets or Sets SubscriptionType
        /// </summary>
        [DataMember(Name = "subscriptionType", EmitDefaultValue = true)]
        public string SubscriptionType { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null field shows as an empty value after its label, because
            // StringBuilder.Append(null) adds nothing.
            var sb = new StringBuilder();
            sb.Append("class SessionInfo {\n");
            sb.Append("  LoginIdentityId: ").Append(LoginIdentityId).Append("\n");
            sb.Append("  LoginIdentityType: ").Append(LoginIdentityType).Append("\n");
            sb.Append("  Suid: ").Append(Suid).Append("\n");
            sb.Append("  OperatorId: ").Append(OperatorId).Append("\n");
            sb.Append("  SubscriptionPlan: ").Append(SubscriptionPlan).Append("\n");
            sb.Append("  SubscriptionType: ").Append(SubscriptionType).Append("\n");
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
            // Null and objects of other types compare unequal.
            return this.Equals(input as SessionInfo);
        }

        /// <summary>
        /// Returns true if SessionInfo instances are equal
        /// </summary>
        /// <param name="input">Instance of SessionInfo to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(SessionInfo input)
        {
            // An early return on null keeps the member comparisons from dereferencing a null
            // input.
            if (input == null)
                return false;

            // All six strings must match ordinally, including case, for two sessions to be equal.
            // EventData equality depends on this comparison.
            return 
                (
                    this.LoginIdentityId == input.LoginIdentityId ||
                    (this.LoginIdentityId != null &&
                    this.LoginIdentityId.Equals(input.LoginIdentityId))
                ) && 
                (
                    this.LoginIdentityType == input.LoginIdentityType ||
                    (this.LoginIdentityType != null &&
                    this.LoginIdentityType.Equals(input.LoginIdentityType))
                ) && 
                (
                    this.Suid == input.Suid ||
                    (this.Suid != null &&
                    this.Suid.Equals(input.Suid))
                ) && 
                (
                    this.OperatorId == input.OperatorId ||
                    (this.OperatorId != null &&
                    this.OperatorId.Equals(input.OperatorId))
                ) && 
                (
                    this.SubscriptionPlan == input.SubscriptionPlan ||
                    (this.SubscriptionPlan != null &&
                    this.SubscriptionPlan.Equals(input.SubscriptionPlan))
                ) && 
                (
                    this.SubscriptionType == input.SubscriptionType ||
                    (this.SubscriptionType != null &&
                    this.SubscriptionType.Equals(input.SubscriptionType))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Overflow wraps instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // This hash is folded into EventData's hash, so it has to stay consistent with
                // this type's Equals: every compared field is included, and nulls are skipped.
                int hashCode = 41;
                // Order matters, because each step multiplies the earlier value by 59. Worked
                // example: with all fields null the result is 41, and with only LoginIdentityId
                // set to hash h it is 2419 + h.
                if (this.LoginIdentityId != null)
                    hashCode = (hashCode * 59) + this.LoginIdentityId.GetHashCode();
                if (this.LoginIdentityType != null)
                    hashCode = (hashCode * 59) + this.LoginIdentityType.GetHashCode();
                if (this.Suid != null)
                    hashCode = (hashCode * 59) + this.Suid.GetHashCode();
                if (this.OperatorId != null)
                    hashCode = (hashCode * 59) + this.OperatorId.GetHashCode();
                if (this.SubscriptionPlan != null)
                    hashCode = (hashCode * 59) + this.SubscriptionPlan.GetHashCode();
                if (this.SubscriptionType != null)
                    hashCode = (hashCode * 59) + this.SubscriptionType.GetHashCode();
                return hashCode;
            }
        }
    }
}
