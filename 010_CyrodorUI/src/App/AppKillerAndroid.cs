using Android.OS;
using System;
using Cyrodor.UI.Threading;

namespace Cyrodor.UI.App
{
    /// <summary>
    /// AppKillerAndroid.
    /// </summary>
    public class AppKillerAndroid : IAppKiller
    {
        #region Private Data

        private readonly IUIThreadQueue uiThread;

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="AppKillerAndroid"/> class.
        /// </summary>
        /// <exception cref="ArgumentNullException">If one or more of the following fails:
        ///     <paramref name="uiThreadQueue"/></exception>
        public AppKillerAndroid(IUIThreadQueue uiThreadQueue)
        {
            this.uiThread = uiThreadQueue ?? throw new ArgumentNullException(nameof(uiThreadQueue));
        }

        #endregion

        #region Public Methods
        /// <inheritdoc /> 
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <inheritdoc /> 
        public void KillApp()
        {
            // Posted to the UI thread queue, so the kill runs after the caller returns rather than
            // inside its stack. KillProcess on the own pid ends the process without the normal
            // activity shutdown callbacks.
            uiThread.Post(() => { Process.KillProcess(Process.MyPid()); });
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
