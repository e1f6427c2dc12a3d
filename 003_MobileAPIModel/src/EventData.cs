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
    /// Defines EventData
    /// </summary>
    [DataContract(Name = "EventData")]
    public class EventData : IEquatable<EventData>
    {
        /// <summary>
        /// Gets or Sets ConnectionType
        /// </summary>
        [DataMember(Name = "connectionType", EmitDefaultValue = false)]
        public ConnectionType? ConnectionType { get; set; }
    

        /// <summary>
        /// Initializes a new instance of the <see cref="EventData" /> class.
        /// </summary>
        /// <param name="sessionInfo">sessionInfo.</param>
        /// <param name="eventType">eventType.</param>
        /// <param name="eventTime">eventTime.</param>
        /// <param name="utcOffset">utcOffset.</param>
        /// <param name="connectionType">connectionType.</param>
        /// <param name="document">document.</param>
        public EventData(SessionInfo sessionInfo = null, string eventType = null, string eventTime = null, string utcOffset = null, ConnectionType? connectionType = null, JObject document = null)
        {
            // All arguments are stored as given. SessionInfo and ConnectionType are omitted from
            // the JSON when null, while the string fields and Document are written as explicit
            // nulls.
            SessionInfo = sessionInfo;
            EventType = eventType;
            EventTime = eventTime;
            UtcOffset = utcOffset;
            // ConnectionType is nullable so that "not set" stays distinct from every real enum
            // value and can be omitted on output.
            ConnectionType = connectionType;
            Document = document;
        }
        
        /// <summary>
        /// Gets or Sets SessionInfo
        /// </summary>
        [DataMember(Name = "sessionInfo", EmitDefaultValue = false)]
        public SessionInfo SessionInfo { get; set; }

        /// <summary>
        /// Gets or Sets EventType
        /// </summary>
        [DataMember(Name = "eventType", EmitDefaultValue = true)]
        public string EventType { get; set; }

        /// <summary>
        /// Gets or Sets EventTime
        /// </summary>
        [DataMember(Name = "eventTime", EmitDefaultValue = true)]
        public string EventTime { get; set; }

        /// <summary>
        /// Gets or Sets UtcOffset
        /// </summary>
        [DataMember(Name = "utcOffset", EmitDefaultValue = true)]
        public string UtcOffset { get; set; }

        /// <summary>
        /// Gets or Sets Document
        /// </summary>
        [DataMember(Name = "document", EmitDefaultValue = true)]
        public JObject Document { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null SessionInfo, ConnectionType or Document appends nothing, leaving an empty
            // value after its label. A present Document is rendered as its JSON text.
            var sb = new StringBuilder();
            sb.Append("class EventData {\n");
            sb.Append("  SessionInfo: ").Append(SessionInfo).Append("\n");
            sb.Append("  EventType: ").Append(EventType).Append("\n");
            sb.Append("  EventTime: ").Append(EventTime).Append("\n");
            sb.Append("  UtcOffset: ").Append(UtcOffset).Append("\n");
            sb.Append("  ConnectionType: ").Append(ConnectionType).Append("\n");
            sb.Append("  Document: ").Append(Document).Append("\n");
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
            return this.Equals(input as EventData);
        }

        /// <summary>
        /// Returns true if EventData instances are equal
        /// </summary>
        /// <param name="input">Instance of EventData to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(EventData input)
        {
            if (input == null)
                return false;

            // Strings are compared ordinally, and SessionInfo by its own value Equals. Two unset
            // ConnectionType values compare equal through the nullable ==.
            return 
                (
                    this.SessionInfo == input.SessionInfo ||
                    (this.SessionInfo != null &&
                    this.SessionInfo.Equals(input.SessionInfo))
                ) && 
                (
                    this.EventType == input.EventType ||
                    (this.EventType != null &&
                    this.EventType.Equals(input.EventType))
                ) && 
                (
                    this.EventTime == input.EventTime ||
                    (this.EventTime != null &&
                    this.EventTime.Equals(input.EventTime))
                ) && 
                (
                    this.UtcOffset == input.UtcOffset ||
                    (this.UtcOffset != null &&
                    this.UtcOffset.Equals(input.UtcOffset))
                ) && 
                (
                    this.ConnectionType == input.ConnectionType ||
                    (this.ConnectionType != null &&
                    this.ConnectionType.Equals(input.ConnectionType))
                ) && 
                (
                    this.Document == input.Document ||
                    (this.Document != null &&
                    this.Document.Equals(input.Document))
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
                if (this.SessionInfo != null)
                    hashCode = (hashCode * 59) + this.SessionInfo.GetHashCode();
                if (this.EventType != null)
                    hashCode = (hashCode * 59) + this.EventType.GetHashCode();
                if (this.EventTime != null)
                    hashCode = (hashCode * 59) + this.EventTime.GetHashCode();
                if (this.UtcOffset != null)
                    hashCode = (hashCode * 59) + this.UtcOffset.GetHashCode();
                // There is no null check here because ConnectionType is a Nullable. An unset value
                // hashes to 0, yet still multiplies the running value by 59, so set-to-0 and unset
                // can collide only by coincidence, never by rule.
                hashCode = (hashCode * 59) + this.ConnectionType.GetHashCode();
                // Document contributes JObject's own GetHashCode, and a null Document is skipped.
                if (this.Document != null)
                    hashCode = (hashCode * 59) + this.Document.GetHashCode();
                return hashCode;
            }
        }
    }
}
