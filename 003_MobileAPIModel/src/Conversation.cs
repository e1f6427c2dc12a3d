using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace MobileAPI.Model
{
    /// <summary>
    /// Defines Conversation
    /// </summary>
    [DataContract(Name = "Conversation")]
    public class Conversation
    {
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = true)]
        public string Status { get; set; }

        /// <summary>
        /// Gets or Sets Channel
        /// </summary>
        [DataMember(Name = "channel", EmitDefaultValue = true)]
        public string Channel { get; set; }

        /// <summary>
        /// Gets or Sets UserSource
        /// </summary>
        [DataMember(Name = "userSource", EmitDefaultValue = true)]
        public string UserSource { get; set; }

        /// <summary>
        /// Gets or Sets ChatterSource
        /// </summary>
        [DataMember(Name = "chatterSource", EmitDefaultValue = true)]
        public string ChatterSource { get; set; }

        /// <summary>
        /// Gets or Sets StartTime
        /// </summary>
        [DataMember(Name = "startTime", EmitDefaultValue = false)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Gets or Sets EndTime
        /// </summary>
        [DataMember(Name = "endTime", EmitDefaultValue = false)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Gets or Sets CustomerMetaData
        /// </summary>
        [DataMember(Name = "customerMetaData", EmitDefaultValue = true)]
        public Dictionary<string, string> CustomerMetaData { get; set; }

        /// <summary>
        /// Gets or Sets ConversationMetaData
        /// </summary>
        [DataMember(Name = "conversationMetaData", EmitDefaultValue = true)]
        public Dictionary<string, string> ConversationMetaData { get; set; }

        /// <summary>
        /// Gets or Sets PocMetaData
        /// </summary>
        [DataMember(Name = "pocMetaData", EmitDefaultValue = true)]
        public Dictionary<string, string> PocMetaData { get; set; }

        /// <summary>
        /// Gets or Sets Survey
        /// </summary>
        [DataMember(Name = "survey", EmitDefaultValue = false)]
        public Survey Survey { get; set; }

        /// <summary>
        /// Gets or Sets Messages
        /// </summary>
        [DataMember(Name = "messages", EmitDefaultValue = true)]
        public List<Message> Messages { get; set; }
    }
}
