namespace Communication.Wellelor
{
    /// <summary>
    /// Represents different types of custom dimensions, used for creating Cyrodor.UI.Customizations.StretchDistributionList instances.
    /// </summary>
    public enum CustomDimension
    {
        /// <summary>
        /// Normal dimesion
        /// </summary>
        Standard,

        /// <summary>
        /// Double width
        /// </summary>
        DoubleWidth
    }
}
