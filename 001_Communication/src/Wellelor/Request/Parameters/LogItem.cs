/*
 * Plain value type that groups the fields of one logged event; as a struct it is copied on each
 * assignment, and its strings default to null.
 */
using System;

namespace Communication.Wellelor.Request.Parameters
{
    public struct LogItem
    {
        public string Destination { get; set; }
        public string Event { get; set; }
        public string EventSelectedOption { get; set; }
        public DateTime EventTime { get; set; }
        public TimeSpan ThinkDuration { get; set; }
        public string Source { get; set; }
    }
}
