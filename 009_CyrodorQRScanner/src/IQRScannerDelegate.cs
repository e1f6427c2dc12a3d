using System;

namespace Cyrodor.QRScanner
{
    /// <summary>
    /// Told when a scan starts and given the text of each decoded code.
    /// </summary>
    public interface IQRScannerDelegate
    {
        void OnScanAttempt();
        void OnScanResult(String result);
    }
}
