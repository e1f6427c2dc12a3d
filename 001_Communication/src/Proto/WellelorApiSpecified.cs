// The xSpecified flags the Communication parsers read, over the ShouldSerializex()/Resetx() pair that
// protobuf-net.BuildTools generates for each optional field of wellelor_api.proto.
namespace com.cyrodor.wellelor.api.proto
{
    public partial class AvailableProduct
    {
        /// <summary>
        /// Reading the flag asks the generated ShouldSerialize method whether the field holds a
        /// value. Assigning false calls the generated Reset, and assigning true does nothing, so
        /// the flag can never mark a field as present on its own.
        /// </summary>
        public bool duration_in_secSpecified { get => ShouldSerializeduration_in_sec(); set { if (!value) Resetduration_in_sec(); } }
        /// <summary>
        /// A false flag means is_trial was not set, so a parser can tell a missing is_trial from
        /// one that is set to false.
        /// </summary>
        public bool is_trialSpecified { get => ShouldSerializeis_trial(); set { if (!value) Resetis_trial(); } }
        public bool subscription_urlSpecified { get => ShouldSerializesubscription_url(); set { if (!value) Resetsubscription_url(); } }
        public bool trial_duration_in_secSpecified { get => ShouldSerializetrial_duration_in_sec(); set { if (!value) Resettrial_duration_in_sec(); } }
    }

    public partial class GChannel
    {
        /// <summary>
        /// GChannel exposes three optional fields this way, and setting any one flag to false
        /// resets only its own field.
        /// </summary>
        public bool has_related_channelsSpecified { get => ShouldSerializehas_related_channels(); set { if (!value) Resethas_related_channels(); } }
        public bool is_smart_from_favoritesSpecified { get => ShouldSerializeis_smart_from_favorites(); set { if (!value) Resetis_smart_from_favorites(); } }
        /// <summary>
        /// GSong, below, exposes its own like_status flag with the same get and set behaviour.
        /// </summary>
        public bool like_statusSpecified { get => ShouldSerializelike_status(); set { if (!value) Resetlike_status(); } }
    }

    public partial class GHistoryItem
    {
        /// <summary>
        /// start_time gets the same pair: the getter reports whether it is present, and assigning
        /// false clears it.
        /// </summary>
        public bool start_timeSpecified { get => ShouldSerializestart_time(); set { if (!value) Resetstart_time(); } }
    }

    public partial class GLinkItem
    {
        public bool custom_dimensionSpecified { get => ShouldSerializecustom_dimension(); set { if (!value) Resetcustom_dimension(); } }
    }

    public partial class GMimeTypeLink
    {
        /// <summary>
        /// Assigning false to uncut_linkSpecified resets uncut_link; assigning true leaves it as it
        /// is.
        /// </summary>
        public bool uncut_linkSpecified { get => ShouldSerializeuncut_link(); set { if (!value) Resetuncut_link(); } }
    }

    public partial class GOperator
    {
        /// <summary>
        /// Each of the three GOperator flags maps to its own ShouldSerialize/Reset pair, so they
        /// are independent of each other.
        /// </summary>
        public bool authorize_later_enabledSpecified { get => ShouldSerializeauthorize_later_enabled(); set { if (!value) Resetauthorize_later_enabled(); } }
        public bool has_select_other_provider_buttonSpecified { get => ShouldSerializehas_select_other_provider_button(); set { if (!value) Resethas_select_other_provider_button(); } }
        public bool watermark_authentication_messageSpecified { get => ShouldSerializewatermark_authentication_message(); set { if (!value) Resetwatermark_authentication_message(); } }
    }

    public partial class GPlaylistItem
    {
        /// <summary>
        /// offset_sec and song_link are tracked separately, so one may be present without the
        /// other.
        /// </summary>
        public bool offset_secSpecified { get => ShouldSerializeoffset_sec(); set { if (!value) Resetoffset_sec(); } }
        public bool song_linkSpecified { get => ShouldSerializesong_link(); set { if (!value) Resetsong_link(); } }
    }

    public partial class GSession
    {
        /// <summary>
        /// The three GSession flags behave alike, and reading one never changes the message.
        /// </summary>
        public bool current_login_sourceSpecified { get => ShouldSerializecurrent_login_source(); set { if (!value) Resetcurrent_login_source(); } }
        public bool previous_subscription_planSpecified { get => ShouldSerializeprevious_subscription_plan(); set { if (!value) Resetprevious_subscription_plan(); } }
        public bool response_flagSpecified { get => ShouldSerializeresponse_flag(); set { if (!value) Resetresponse_flag(); } }
    }

    public partial class GSong
    {
        public bool like_statusSpecified { get => ShouldSerializelike_status(); set { if (!value) Resetlike_status(); } }
    }

    public partial class GSplashScreen
    {
        /// <summary>
        /// automatic_close_time_millisSpecified reports whether the close time was set; assigning
        /// false resets it.
        /// </summary>
        public bool automatic_close_time_millisSpecified { get => ShouldSerializeautomatic_close_time_millis(); set { if (!value) Resetautomatic_close_time_millis(); } }
    }

    public partial class GetCommunicationPreferenceCenterUrlResponse
    {
        public bool communication_preference_center_urlSpecified { get => ShouldSerializecommunication_preference_center_url(); set { if (!value) Resetcommunication_preference_center_url(); } }
    }

    public partial class GetNextSongsResponse
    {
        /// <summary>
        /// GetNextSongsResponse and TuneStationResponse, below, each expose their own
        /// num_skips_left flag in the same form.
        /// </summary>
        public bool num_skips_leftSpecified { get => ShouldSerializenum_skips_left(); set { if (!value) Resetnum_skips_left(); } }
    }

    public partial class TuneStationResponse
    {
        public bool num_skips_leftSpecified { get => ShouldSerializenum_skips_left(); set { if (!value) Resetnum_skips_left(); } }
    }
}
