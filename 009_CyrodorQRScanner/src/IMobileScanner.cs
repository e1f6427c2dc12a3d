using System;
using System.Threading.Tasks;

namespace Cyrodor.QRScanner
{
    /// <summary>
    /// The platform scanner: texts of its camera overlay, one scan at a time and a refocus of the
    /// camera while it runs.
    /// </summary>
    public interface IMobileScanner
    {
        String TopText { get; set; }
        String BottomText { get; set; }
        String CancelButtonText { get; set; }
        String FlashButtonText { get; set; }

        /// <summary>
        /// Completes with the decoded text, or null when no code was read.
        /// </summary>
        Task<String> Scan();

        void AutoFocus();
    }
}
