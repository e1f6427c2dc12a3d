namespace Cyrodor.UI.Property.Interface
{
    /// <summary>
    /// None sets no sizing rule.
    /// </summary>
    public enum SizeMode
    {
        /// <summary>
        /// Width and Height are only meaningful in Fix mode; the percent values only in Percent
        /// mode.
        /// </summary>
        None,

        /// <summary>
        /// The dimension will be of the children's minimum needed dimension
        /// </summary>
        Wrap,

        /// <summary>
        /// The dimension will be of the exact given value
        /// </summary>
        Fix,

        /// <summary>
        /// If this view is a subview of a classic layout container, the dimension will be the parent's dimension minus the padding and margin
        /// If this view is a subview of a constraint layout, you should rather use the constraint
        /// If this view is a subview of a relative layout, you should rather use the relative associations
        /// </summary>
        MatchParent,

        /// <summary>
        /// If this view is a subview of a constraint layout, the dimension will be a percentage of the parent's dimension minus the padding and margin
        /// If this view is a subview of a linear layout, the percentage will be perform on the remaining place (a linear split the sizes value if the
        /// constraintLayout will only use this parameter to defines the percentage of the parent's dimension
        /// </summary>
        Percent
    }
}
