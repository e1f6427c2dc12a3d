using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace MobileAPI.Model
{
    /// <summary>
    /// Defines BatchLogData
    /// </summary>
    [DataContract(Name = "BatchLogData")]
    public class BatchLogData : IEquatable<BatchLogData>
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BatchLogData" /> class.
        /// </summary>
        /// <param name="headerInfo">headerInfo.</param>
        /// <param name="clientSendTime">clientSendTime.</param>
        /// <param name="events">events.</param>
        public BatchLogData(HeaderInfo headerInfo = null, string clientSendTime = null, List<EventData> events = null)
        {
            // The events list is stored as the same reference the caller passed, not copied, so
            // later changes to that list show up in this batch.
            HeaderInfo = headerInfo;
            ClientSendTime = clientSendTime;
            Events = events;
        }
        
        /// <summary>
        /// Gets or Sets HeaderInfo
        /// </summary>
        [DataMember(Name = "headerInfo", EmitDefaultValue = false)]
        public HeaderInfo HeaderInfo { get; set; }

        /// <summary>
        /// Gets or Sets ClientSendTime
        /// </summary>
        [DataMember(Name = "clientSendTime", EmitDefaultValue = true)]
        public string ClientSendTime { get; set; }

        /// <summary>
        /// Gets or Sets Events
        /// </summary>
        [DataMember(Name = "events", EmitDefaultValue = true)]
        public List<EventData> Events { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Events is appended through List.ToString, which prints the list's type name rather
            // than the individual events.
            var sb = new StringBuilder();
            sb.Append("class BatchLogData {\n");
            sb.Append("  HeaderInfo: ").Append(HeaderInfo).Append("\n");
            sb.Append("  ClientSendTime: ").Append(ClientSendTime).Append("\n");
            sb.Append("  Events: ").Append(Events).Append("\n");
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
            return this.Equals(input as BatchLogData);
        }

        /// <summary>
        /// Returns true if BatchLogData instances are equal
        /// </summary>
        /// <param name="input">Instance of BatchLogData to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(BatchLogData input)
        {
            if (input == null)
                return false;

            // Events are compared element by element with SequenceEqual, using EventData.Equals,
            // so order matters: the same events in a different order make the batches unequal. A
            // null list equals only another null list.
            return 
                (
                    this.HeaderInfo == input.HeaderInfo ||
                    (this.HeaderInfo != null &&
                    this.HeaderInfo.Equals(input.HeaderInfo))
                ) && 
                (
                    this.ClientSendTime == input.ClientSendTime ||
                    (this.ClientSendTime != null &&
                    this.ClientSendTime.Equals(input.ClientSendTime))
                ) && 
                (
                    this.Events == input.Events ||
                    this.Events != null &&
                    input.Events != null &&
                    this.Events.SequenceEqual(input.Events)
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
                int hashCode = 41;
                // HeaderInfo and ClientSendTime are hashed by value, and null members are skipped.
                if (this.HeaderInfo != null)
                    hashCode = (hashCode * 59) + this.HeaderInfo.GetHashCode();
                if (this.ClientSendTime != null)
                    hashCode = (hashCode * 59) + this.ClientSendTime.GetHashCode();
                // Events contributes List.GetHashCode, which is per list instance, not per
                // content. Two batches that Equals reports as equal can therefore hash differently
                // when they hold separate lists.
                if (this.Events != null)
                    hashCode = (hashCode * 59) + this.Events.GetHashCode();
                return hashCode;
            }
        }
    }
}
