/*
 * Builds the request that tunes a channel, asking for a number of next and previous items at a
 * given time and audio quality. It is not sequential and has no exclusivity.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class TuneStation : BaseRequest
    {
        #region Properties

        public override Exclusivity Exclusivity
        {
            get { return Exclusivity.None; }
        }

        public override string Path
        {
            get { return "TuneStation"; }
        }

        public override SequentialType SequentialType
        {
            get { return SequentialType.NotSequential; }
        }

        public virtual AudioQuality AudioQuality { private get; set; }

        public virtual string ChannelId { private get; set; }

        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        /// <summary>
        /// Sent as num_items_to_get, while PreviousItemNbr is sent as num_previous_items_to_get.
        /// </summary>
        public virtual int NextItemNbr { private get; set; }

        public virtual int PreviousItemNbr { private get; set; }

        /// <summary>
        /// Formatted with the invariant culture as yyyy-MM-ddTHH:mm:ss, dropping fractions and any
        /// time zone.
        /// </summary>
        public virtual DateTime Time { private get; set; }

        #endregion

        #region Methods

        public override global::ProtoBuf.IExtensible GetData()
        {
            // Besides the caller's values, it always sets no_previous_items_for_smart_channels,
            // include_uncut_song_link and disable_logging to true, and converts AudioQuality
            // through ProtobufUtil.
            var req = new TuneStationRequest
                {
                    session_token = Token,
                    channel_id = ChannelId,
                    num_items_to_get = NextItemNbr,
                    num_previous_items_to_get = PreviousItemNbr,
                    current_time = Time.ToString(@"yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                    no_previous_items_for_smart_channels = true,
                    include_uncut_song_link = true,
                    audio_quality = ProtobufUtil.ToProtoAudioQuality(AudioQuality),
                    disable_logging = true
                };

            // Caller data options are converted and added first, and then three options are always
            // appended, so two caller options give five entries and null options give three.
            if (DataOptions != null)
                req.data_option.AddRange(from value in DataOptions select ProtobufUtil.ToProtoDataOption(value));

            req.data_option.Add(GDataOption.Enum.ARTIST_ALBUM_COVERS);
            req.data_option.Add(GDataOption.Enum.BIO);
            req.data_option.Add(GDataOption.Enum.LIKE_STATUS_AND_FEEDBACK);

            return req;
        }

        #endregion
    }
}
