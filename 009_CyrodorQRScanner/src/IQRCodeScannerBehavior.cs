using System;
using Cyrodor.UI.Behavior;
using Cyrodor.UI.Widget;

namespace Cyrodor.QRScanner
{
    /// <summary>
    /// Behaviour of a screen that scans QR codes with the camera and hands the result to Delegate.
    /// </summary>
    public interface IQRCodeScannerBehavior : IBehavior
    {
        String BottomText { get; set; }
        String CancelButtonText { get; set; }
        IQRScannerDelegate Delegate { get; set; }
        String FlashButtonText { get; set; }
        IUIForegroundWindow Layer { get; set; }
        String TopText { get; set; }

        void ScanBarcode();
    }
}
