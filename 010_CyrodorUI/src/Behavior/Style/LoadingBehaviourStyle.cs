using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Behavior.Style
{
    /// <summary>
    /// LoadingBehaviourStyle.
    /// </summary>
    public class LoadingBehaviourStyle : ILoadingBehaviourStyle
    {
        #region Properties
        /// <summary>
        /// Gets or Sets the BackgroundColor.
        /// </summary>
        /// <value>BackgroundColor</value>
        public Color BackgroundColor { get; set; } = Color.TRANSPARENT;

        /// <summary>
        /// Gets or Sets the LoaderColor.
        /// </summary>
        /// <value>The LoaderColor.</value>
        public Color LoaderColor { get; set; } = Color.WHITE;
        #endregion
    }
}
