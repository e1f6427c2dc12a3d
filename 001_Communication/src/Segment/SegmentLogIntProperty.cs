/*
 * Holds one named integer property of a Segment log, both set once at construction.
 */
namespace Communication.Segment
{
    public class SegmentLogIntProperty: ISegmentLogProperty
    {
        public SegmentLogIntProperty(string propertyName, int propertyValue)
        {
            Name = propertyName;
            Value = propertyValue;
        }
        public string Name { get; }
        public int Value { get; }
    }
}
