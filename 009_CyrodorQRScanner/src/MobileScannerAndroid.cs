using System;
using System.Threading.Tasks;
using Android.Hardware;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace Cyrodor.QRScanner
{
    /// <summary>
    /// Scans with the camera: each preview frame is decoded with ZXing until a QR code is read, then
    /// the camera is released and Scan completes with the code's text.
    /// </summary>
    public class MobileScannerAndroid : IMobileScanner
    {
        private Camera camera;

        public String TopText { get; set; }

        public String BottomText { get; set; }

        public String CancelButtonText { get; set; }

        public String FlashButtonText { get; set; }

        public Task<String> Scan()
        {
            var scanned = new TaskCompletionSource<String>(TaskCreationOptions.RunContinuationsAsynchronously);
            var opened = Camera.Open();
            this.camera = opened;
            opened.SetPreviewCallback(new PreviewCallback((data, frameCamera) =>
            {
                String text = Decode(data, frameCamera.GetParameters().PreviewSize);
                if (text != null && scanned.TrySetResult(text))
                {
                    opened.Release();
                    this.camera = null;
                }
            }));
            opened.StartPreview();
            return scanned.Task;
        }

        public void AutoFocus()
        {
            this.camera?.AutoFocus(null);
        }

        /// <summary>
        /// The Y plane of an NV21 frame is its luminance, which is all ZXing reads.
        /// </summary>
        private static String Decode(byte[] frame, Camera.Size size)
        {
            var luminance = new PlanarYUVLuminanceSource(frame, size.Width, size.Height, 0, 0, size.Width, size.Height, false);
            Result result = new QRCodeReader().decode(new BinaryBitmap(new HybridBinarizer(luminance)));
            return result?.Text;
        }

        private class PreviewCallback : Java.Lang.Object, Camera.IPreviewCallback
        {
            private readonly Action<byte[], Camera> onFrame;

            public PreviewCallback(Action<byte[], Camera> onFrame)
            {
                this.onFrame = onFrame;
            }

            public void OnPreviewFrame(byte[] data, Camera camera)
            {
                this.onFrame(data, camera);
            }
        }
    }
}
