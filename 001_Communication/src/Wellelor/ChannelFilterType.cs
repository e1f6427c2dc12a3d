namespace Communication.Wellelor
{
    /// <summary>
    /// Selects which group of channels a filter query covers.
    /// </summary>
    public enum ChannelFilterType
    {
        AllChannels,

        Standard,

        Premium,

        /// <summary>
        /// Specialized channels include FM radio, HD favorites, and Vibes.
        /// </summary>
        Specialized,

        Category
    }
}
