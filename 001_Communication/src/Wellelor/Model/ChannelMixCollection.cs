/*
 * Wraps a collection of channel mixes that the constructor creates empty and that is never
 * replaced.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class ChannelMixCollection : DataModel
    {
        public ChannelMixCollection() => ChannelMixes = new List<ChannelMix>();
        public ICollection<ChannelMix> ChannelMixes { get; }
    }
}
