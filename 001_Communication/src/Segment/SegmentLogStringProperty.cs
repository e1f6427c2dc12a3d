/*
 * Immutable named string value that is attached to a Segment event as one property.
 */
namespace Communication.Segment
{
    public class SegmentLogStringProperty: ISegmentLogProperty
    {
        public SegmentLogStringProperty(string propertyName, string propertyValue)
        {
            Name = propertyName;
            Value = propertyValue;
        }
        /// <summary>
        /// Shorthand for a property always named "result", so the caller passes only the value.
        /// </summary>
        public SegmentLogStringProperty(string propertyValue)
        {
            Name = "result";
            Value = propertyValue;
        }
        public string Name { get;}
        public string Value { get; }
    }
}
