using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace MobileAPI.Model
{
    /// <summary>
    /// Defines Message
    /// </summary>
    [DataContract(Name = "Message")]
    public class Message
    {
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "type", EmitDefaultValue = true)]
        public string Type { get; set; }

        /// <summary>
        /// Gets or Sets Content
        /// </summary>
        [DataMember(Name = "content", EmitDefaultValue = true)]
        public string Content { get; set; }

        /// <summary>
        /// Gets or Sets SentTime
        /// </summary>
        [DataMember(Name = "sentTime", EmitDefaultValue = false)]
        public DateTime SentTime { get; set; }

        /// <summary>
        /// Gets or Sets Answer
        /// </summary>
        [DataMember(Name = "answer", EmitDefaultValue = true)]
        public string Answer { get; set; }

        /// <summary>
        /// Gets or Sets InterpretedAnswer
        /// </summary>
        [DataMember(Name = "interpretedAnswer", EmitDefaultValue = true)]
        public string InterpretedAnswer { get; set; }

        /// <summary>
        /// Gets or Sets ReceivedTime
        /// </summary>
        [DataMember(Name = "receivedTime", EmitDefaultValue = false)]
        public DateTime ReceivedTime { get; set; }

        /// <summary>
        /// Gets or Sets Question
        /// </summary>
        [DataMember(Name = "question", EmitDefaultValue = false)]
        public Question Question { get; set; }
    }
}
