/*
 * Android variant of the scanner behavior, differing only by creating a MobileScannerAndroid in
 * OnCreateScanner.
 */
using Cyrodor.UI.Threading;
using Cyrodor.UI.Permission;

namespace Cyrodor.QRScanner
{
    public class QRCodeScannerBehaviorAndroid : QRCodeScannerBaseBehavior
    {
        public QRCodeScannerBehaviorAndroid(IUIThreadQueue uiThread, IRequestPermission permission) : base(uiThread, permission)
        {
        }

        /// <summary>
        /// Returns a new instance on each call.
        /// </summary>
        protected override IMobileScanner OnCreateScanner()
        {
            return new MobileScannerAndroid();
        }

    }
}
