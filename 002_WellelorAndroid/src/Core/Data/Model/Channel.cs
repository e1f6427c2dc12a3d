/*
 * Keeps the channel fields the player needs.
 */
using Communication.Wellelor;

namespace Wellelor.Core.Data.Model
{
    /// <summary>
    /// A channel as the player shows it.
    /// </summary>
    public class Channel
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public ChannelType ChannelType { get; set; }

        public ImageResource Icons { get; set; }

        /// <summary>
        /// The scalar fields are copied one to one. The icons go through ImageResource.From, which
        /// gives an empty image set when the model's icon resource is null.
        /// </summary>
        public static Channel From(Communication.Wellelor.Model.Channel channel)
        {
            return new Channel
            {
                Id = channel.Id,
                Name = channel.Name,
                ChannelType = channel.ChannelType,
                Icons = ImageResource.From(channel.Icons)
            };
        }
    }
}
