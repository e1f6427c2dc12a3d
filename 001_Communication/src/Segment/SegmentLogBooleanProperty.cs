/*
 * Immutable named boolean value that a Segment event carries as one of its properties.
 */
namespace Communication.Segment
{
    public class SegmentLogBooleanProperty: ISegmentLogProperty
    {
        public SegmentLogBooleanProperty(string propertyName, bool propertyValue)
        {
            Name = propertyName;
            Value = propertyValue;
        }
        public string Name { get; }
        public bool Value { get; }
    }
}
