/*
 * Pairs one mix channel with the list of channels mixed into it, and that list can be replaced.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class ChannelMix : DataModel
    {
        public Channel Mix { get; set; }
        public IList<Channel> MixedChannels { get; set; } = new List<Channel>();
    }
}
