/*
 * Wraps a platform scanner, created by subclasses, in a behavior that checks camera permission,
 * runs a scan on request and reports attempts and results to a delegate. OnCreate must run first,
 * because the text properties, ScanBarcode and the autofocus loop all dereference Scanner. While a
 * scan runs, AutoFocus is posted on the UI thread queue and reposts itself until the scan ends and
 * the pending call is cancelled. Without permission, ScanBarcode asks for it and passes itself as
 * the callback, so the scan restarts from the top.
 */
using System;
using Cyrodor.UI.Behavior;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Permission;

namespace Cyrodor.QRScanner
{
    public abstract class QRCodeScannerBaseBehavior : IQRCodeScannerBehavior
    {
        #region Fields

        /// <summary>
        /// Delay between repeated autofocus calls while a scan is running; the first call instead
        /// waits 500 ms after the scan starts.
        /// </summary>
        private const Int32 AUTO_FOCUS_REFRESH_MS = 2500;

        private IRequestPermission permission = null;

        #endregion

        #region Properties

        /// <summary>
        /// Forwards to Scanner, so reading or writing it before OnCreate throws a
        /// NullReferenceException.
        /// </summary>
        public String BottomText
        {
            get { return this.Scanner.BottomText; }
            set { this.Scanner.BottomText = value; }
        }

        public String CancelButtonText
        {
            get { return this.Scanner.CancelButtonText; }
            set { this.Scanner.CancelButtonText = value; }
        }

        public IQRScannerDelegate Delegate
        {
            get;
            set;
        }

        public String FlashButtonText
        {
            get { return this.Scanner.FlashButtonText; }
            set { this.Scanner.FlashButtonText = value; }
        }

        public IUIForegroundWindow Layer
        {
            get;
            set;
        }

        public IMobileScanner Scanner
        {
            get;
            private set;
        }

        public String TopText
        {
            get { return this.Scanner.TopText; }
            set { this.Scanner.TopText = value; }
        }

        protected IUIThreadQueue UIThread
        {
            get;
        }

        #endregion

        #region Constructors

        protected QRCodeScannerBaseBehavior(IUIThreadQueue uiThread, IRequestPermission permission)
        {
            this.UIThread = uiThread ?? throw new ArgumentNullException("uiThread");

            this.permission = permission ?? throw new ArgumentNullException("permission");
        }

        #endregion

        #region IDisposable Methods

        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // Cancel the pending autofocus first, because AutoFocus dereferences Scanner,
                // which is cleared on the next line.
                this.UIThread.Cancel(this.AutoFocus);

                this.Scanner = null;
                this.Delegate = null;

                this.permission?.Dispose();
                this.permission = null;
                this.Layer = null;
            }
        }

        #endregion

        #region IBehavior Methods

        public void DoBinding(Binding bindingView)
        {
            //No binding here
        }

        public void OnCreate()
        {
            // Subclasses choose the platform scanner; apart from Dispose clearing it, nothing else
            // assigns Scanner.
            this.Scanner = this.OnCreateScanner();
        }

        public void Pause()
        {
            // No action
        }

        public void PauseTransitionComplete()
        {
            // No action
        }

        public void Resume()
        {
            // No action
        }

        public void ResumeTransitionComplete()
        {
            // No action
        }

        #endregion

        #region IQRCodeScannerBehavior Methods

        public async void ScanBarcode()
        {
            if (!this.HasCameraPermission())
            {
                // The request passes ScanBarcode as its callback, so the scan is retried from the
                // permission check rather than resumed here.
                this.RequestCameraPermission();

                return;
            }

            this.Delegate?.OnScanAttempt();

            //We need to wait that the Camera preview is really rendered before doing an autofocus
            this.UIThread.PostDelayed(this.AutoFocus, 500);

            String result = null;

            try
            {
                // Any exception from Scan is swallowed and leaves result null, so the delegate
                // gets OnScanAttempt but no OnScanResult.
                result = await this.Scanner.Scan();
            }
            catch (Exception)
            {
                // A failed scan yields no result.
            }

            //Once the scan is done, we don't need anymore of the autofocus. Remove any pending AutoFocus call.
            this.UIThread.Cancel(this.AutoFocus);

            // A null result only stops autofocus; the delegate is told nothing more.
            if (result != null)
            {
                Delegate?.OnScanResult(result);
            }
        }

        #endregion

        #region Private Methods
        private void AutoFocus()
        {
            this.Scanner.AutoFocus();

            // Reposting itself makes a loop: with a 2500 ms refresh, a scan lasting 6 seconds gets
            // autofocus at about 0.5, 3 and 5.5 seconds, until the Cancel after the scan ends.
            this.UIThread.PostDelayed(this.AutoFocus, AUTO_FOCUS_REFRESH_MS);
        }

        /// <summary>
        /// Called from OnCreate; its result backs every text property and the scan.
        /// </summary>
        protected abstract IMobileScanner OnCreateScanner();

        private Boolean HasCameraPermission()
        {
            return this.permission.HasPermission(PermissionType.Camera);
        }

        /// <summary>
        /// Ask the permission to scan QR Code since (it requires the access for Camera).
        /// We can start the scan only once we have received the right permission.
        /// </summary>
        private void RequestCameraPermission()
        {
            this.permission.AskForPermission(PermissionType.Camera, this.ScanBarcode);
        }

        #endregion
    }
}
