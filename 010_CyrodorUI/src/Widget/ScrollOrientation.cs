namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// Direction in which content scrolls.
    /// </summary>
    public enum ScrollOrientation
    {
        /// <summary>
        /// Horizontal orientation.
        /// </summary>
        Horizontal,

        /// <summary>
        /// Vertical orientation.
        /// </summary>
        Vertical   
    }
}
