using Communication.Wellelor.Model;
using Cyrodor.UI.Utils;
using System.Collections.Generic;

namespace Communication.Wellelor
{
    /// <summary>
    /// Queries to list, create and edit channel mixes.
    /// </summary>
    public interface ICommunicationMixQuery
    {
        /// <summary>
        /// The data options choose the optional fields to return for each mix.
        /// </summary>
        Promise<ChannelMixCollection, Error> GetChannelMixes(IEnumerable<DataOption> dataOptions);

        /// <summary>
        /// Create a Channel Mix from a set of channels
        /// </summary>
        /// <returns>The channel mix.</returns>
        /// <param name="name">The name of the new Channel Mix.</param>
        /// <param name="channelsInMix">List of channel ids.</param>
        /// <param name="dataOptions"></param>
        Promise<ChannelMix, Error> CreateChannelMix(string name,
                                                    IList<string> channelsInMix,
                                                    IEnumerable<DataOption> dataOptions);


        /// <summary>
        /// Edit a channel mix
        /// </summary>
        /// <returns>The edited channel mix.</returns>
        /// <param name="channelMixId">Id of the channel mix to edit.</param>
        /// <param name="name">The name of the new Channel Mix.</param>
        /// <param name="channelsInMix">List of channel ids.</param>
        /// <param name="dataOptions"></param>
        Promise<ChannelMix, Error> EditChannelMix(string channelMixId,
                                                  string name,
                                                  IList<string> channelsInMix,
                                                  IEnumerable<DataOption> dataOptions);

        /// <summary>
        /// Get the channels within a channel mix
        /// </summary>
        /// <param name="channelMixId">The id of the channel mix</param>
        Promise<ChannelCollection, Error> GetChannelsByChannelMixId(string channelMixId);
    }
}
