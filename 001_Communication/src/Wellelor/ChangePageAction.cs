namespace Communication.Wellelor
{

    /// <summary>
    /// Page change action type
    /// </summary>
    public enum ChangePageAction
    {
        /// <summary>
        /// The previous page
        /// </summary>
        Previous,
        /// <summary>
        /// The next page
        /// </summary>
        Next,
        /// <summary>
        /// The current page
        /// </summary>
        Current,
    }
}
