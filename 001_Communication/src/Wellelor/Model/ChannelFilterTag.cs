/*
 * A filter tag that can hold child tags, and ParentId is a plain string that this class does not
 * keep in step with Children.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class ChannelFilterTag : DataModel
    {
        public List<ChannelFilterTag> Children { get; } = new List<ChannelFilterTag>();

        public string Id { get; set; }

        public string Name { get; set; }

        public string NameHighlightCoordinates { get; set; }

        public string ParentId { get; set; }
    }
}
