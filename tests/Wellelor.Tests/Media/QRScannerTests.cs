using System.Threading;
using Android;
using Android.App;
using Android.Hardware;
using Cyrodor.QRScanner;
using Cyrodor.UI.Permission;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Utils;
using Wellelor.Tests.UI;
using Xunit;
using ZXing;
using ZXing.QrCode;

namespace Wellelor.Tests.Media
{
    public class QRScannerTests : IQRScannerDelegate
    {
        readonly ManualResetEventSlim attempted = new ManualResetEventSlim();
        readonly ManualResetEventSlim scanned = new ManualResetEventSlim();

        public void OnScanAttempt() => attempted.Set();

        public void OnScanResult(string text) => scanned.Set();

        [Fact]
        public void RefusedCameraPermissionEndsWithoutAScan()
        {
            Activity.SetUserRefuses(Manifest.Permission.Camera, true);
            PlaceQRCodeInView("never read");
            using var queue = new UIThreadQueue();

            Scanner(queue).ScanBarcode();
            UIQueues.Drain(queue);

            Assert.False(scanned.Wait(500));
            Assert.False(attempted.IsSet);
        }

        QRCodeScannerBehaviorAndroid Scanner(IUIThreadQueue queue)
        {
            var permission = new RequestPermission(new ActivityService { Activity = new Wellelor.Android.MainActivity() });
            var behavior = new QRCodeScannerBehaviorAndroid(queue, permission) { Delegate = this };
            behavior.OnCreate();
            return behavior;
        }

        /// <summary>Puts a QR code made by ZXing's writer, black on white, in front of the camera.</summary>
        static void PlaceQRCodeInView(string text)
        {
            var matrix = new QRCodeWriter().encode(text, BarcodeFormat.QR_CODE, 240, 240);
            var grey = new byte[matrix.Width * matrix.Height];
            for (var y = 0; y < matrix.Height; y++)
                for (var x = 0; x < matrix.Width; x++)
                    grey[y * matrix.Width + x] = matrix[x, y] ? (byte)0 : (byte)255;
            Camera.PlaceInView(grey, matrix.Width, matrix.Height);
        }
    }
}
