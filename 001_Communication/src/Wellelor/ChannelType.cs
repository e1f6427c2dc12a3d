namespace Communication.Wellelor
{
    /// <summary>
    /// Represents available customized default channel lineups.
    /// </summary>
    public enum ChannelType
    {
        /// <summary>
        /// A regular channel (not a Vibe or FM channel, and not a Meta channel)
        /// </summary>
        Standard,

        /// <summary>
        /// A Vibebased channel
        /// </summary>
        Vibe,

        /// <summary>
        /// A FMradio channel
        /// </summary>
        Radio,

        /// <summary>
        /// A channel based on a list of channels
        /// </summary>
        Mix,

        /// <summary>
        /// Smart channels are a meta-channel
        /// </summary>
        Meta,

        Podcast
    }
}
