/*
 * Groups filter tags under a named category with a description, a tag code and images keyed by
 * data option. The tag list and image dictionary start empty and cannot be replaced.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class ChannelFilterCategory : DataModel
    {
        public List<ChannelFilterTag> ChannelFilterTags { get; } = new List<ChannelFilterTag>();

        public string Description { get; set; }

        public Dictionary<DataOption, Image> Images { get; } = new Dictionary<DataOption, Image>();

        public string Id { get; set; }

        public string Name { get; set; }

        public TagCode TagCode { get; set; }
    }
}
