namespace Communication.Wellelor
{
    /// <summary>
    /// The different kind of frequency that we can have programmed in our banner
    /// </summary>
    public enum Frequency
    {
        /// <summary>
        /// The default value means that no repetition is set.
        /// </summary>
        None,
        /// <summary>
        /// The element should be shown daily
        /// </summary>
        Daily,
        /// <summary>
        /// Should be show once a week
        /// </summary>
        Weekly,
        /// <summary>
        /// Just once per month
        /// </summary>
        Monthly,
        /// <summary>
        /// Yearly
        /// </summary>
        Yearly,
        /// <summary>
        /// When we have more customize need
        /// </summary>
        Custom,
    }
}
