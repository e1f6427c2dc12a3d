using Android.Views;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using System;

namespace Cyrodor.UI.App
{
    /// <summary>
    /// AppUserInteraction.
    /// </summary>
    public class AppUserInteraction : IAppUserInteraction
    {
        #region Private Data

        private readonly IActivityService activityService;

        #endregion

        #region Properties
        /// <summary>
        /// Sets the EnableUserInteraction.
        /// </summary>
        /// <value>true to enable false to disable.</value>
        public bool EnableUserInteraction
        {
            // Write-only. Interaction is blocked at two levels: the shared UIElement.ExecuteAction
            // flag and the window's NotTouchable flag. activityService.Activity must be non-null
            // whenever this is set.
            set
            {
                UIElement.ExecuteAction = value;
                if (value)
                {
                    activityService.Activity.Window.ClearFlags(WindowManagerFlags.NotTouchable);
                }
                else
                {
                    // Passing the same value as the mask changes only the NotTouchable bit and
                    // leaves the other window flags as they are.
                    activityService.Activity.Window.SetFlags(WindowManagerFlags.NotTouchable,
                        WindowManagerFlags.NotTouchable);
                }
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AppUserInteraction"/> class.
        /// </summary>
        /// <exception cref="ArgumentNullException">If one or more of the following fails:
        ///     <paramref name="activityService"/></exception>
        public AppUserInteraction(IActivityService activityService)
        {
            this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
        }

        #endregion

        #region Public Methods
        /// <inheritdoc /> 
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion
    }
}
