/*
 * Holds what is known about a channel: its id, number, name, description, type, genres, filter
 * tags, icons, programmer, curators, like status, analytics and meta-channel details.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class Channel : DataModel
    {
        #region Properties

        public AnalyticsData AnalyticsData { get; set; }

        public string ChannelDescription { get; set; }

        public IList<ChannelFilterTag> ChannelFilterTags { get; } = new List<ChannelFilterTag>();

        public ChannelQualifiers ChannelQualifiers { get; set; }

        public ChannelType ChannelType { get; set; }

        public string CuratorNames { get; set; }

        public string GenreId { get; set; }

        /// <summary>
        /// Genres has a setter and no initializer, so it stays null until assigned, unlike
        /// ChannelFilterTags, which starts empty and cannot be replaced.
        /// </summary>
        public List<string> Genres { get; set; }

        /// <summary>
        /// HasRelatedChannels and IsSmart use BooleanValue rather than bool.
        /// </summary>
        public BooleanValue HasRelatedChannels { get; set; }

        public Resource Icons { get; set; }

        public string Id { get; set; }

        public BooleanValue IsSmart { get; set; }

        public LikeStatus LikeStatus { get; set; }

        public MetaChannelInfo MetaChannelInfo { get; set; }

        public string Name { get; set; }

        public string NameHighlightCoordinates { get; set; }

        /// <summary>
        /// Number is kept as a string, not an integer.
        /// </summary>
        public string Number { get; set; }

        public Programmer Programmer { get; set; }

        #endregion
    }
}
