namespace Cyrodor.Audio.LogChannel
{
    /// <summary>
    /// Class AudioChannel.
    /// </summary>
    public static class AudioChannel
    {
        /// <summary>
        /// The audio channel
        /// </summary>
        public const string AUDIO_CHANNEL = "wellelor_player";
    }
}
