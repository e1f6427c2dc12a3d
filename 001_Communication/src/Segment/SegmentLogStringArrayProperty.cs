/*
 * Holds one named property whose value is a sequence of strings, stored as the very sequence
 * passed to the constructor.
 */
using System.Collections.Generic;

namespace Communication.Segment
{
    public class SegmentLogStringArrayProperty: ISegmentLogProperty
    {
        public SegmentLogStringArrayProperty(string propertyName, IEnumerable<string> propertyValues)
        {
            Name = propertyName;
            Values = propertyValues;
        }
        public string Name { get; }
        public IEnumerable<string> Values { get; }
    }
}
