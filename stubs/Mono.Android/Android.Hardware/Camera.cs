// Stand-in for Android.Hardware.Camera (the preview-frame camera API a barcode scanner reads).
// The lens sees a scene the host (or a test) places in view as an 8-bit grey image; while the
// preview runs, every frame (NV21: that image as the Y plane, neutral chroma) goes to the preview
// callback on the camera's own thread. Autofocus always succeeds. One client holds it at a time.
using System;
using System.Threading;

namespace Android.Hardware
{
    public partial class Camera : Java.Lang.Object
    {
        static readonly object gate = new object();
        static byte[] scene = new byte[0];
        static int sceneWidth, sceneHeight;
        static Camera opened;
        IPreviewCallback previewCallback;
        Timer preview;

        Camera() { }

        /// <summary>Puts a grey image (one byte a pixel, row by row) in front of the lens.</summary>
        public static void PlaceInView(byte[] grey, int width, int height)
        {
            lock (gate)
            {
                scene = grey;
                sceneWidth = width;
                sceneHeight = height;
            }
        }

        /// <summary>One client at a time: opening a camera that another holder has not released throws.</summary>
        public static Camera Open()
        {
            lock (gate)
            {
                if (opened != null)
                    throw new Java.Lang.RuntimeException("Fail to connect to camera service");
                return opened = new Camera();
            }
        }

        public Parameters GetParameters()
        {
            lock (gate)
                return new Parameters { PreviewSize = new Size(sceneWidth, sceneHeight) };
        }

        public void SetPreviewCallback(IPreviewCallback callback) { previewCallback = callback; }

        public void StartPreview()
        {
            preview ??= new Timer(_ => DeliverFrame(), null, 0, 33);
        }

        public void StopPreview()
        {
            preview?.Dispose();
            preview = null;
        }

        public void AutoFocus(IAutoFocusCallback callback) { callback?.OnAutoFocus(true, this); }

        public void Release()
        {
            StopPreview();
            previewCallback = null;
            lock (gate)
            {
                if (opened == this)
                    opened = null;
            }
        }

        void DeliverFrame()
        {
            byte[] frame;
            lock (gate)
            {
                frame = new byte[scene.Length * 3 / 2];
                scene.CopyTo(frame, 0);
                Array.Fill(frame, (byte)128, scene.Length, frame.Length - scene.Length);
            }
            previewCallback?.OnPreviewFrame(frame, this);
        }

        public partial class Parameters : Java.Lang.Object
        {
            public Size PreviewSize { get; set; }
        }

        public partial class Size : Java.Lang.Object
        {
            public Size(int width, int height) { Width = width; Height = height; }

            public int Width { get; }

            public int Height { get; }
        }

        public interface IPreviewCallback : Android.Runtime.IJavaObject
        {
            void OnPreviewFrame(byte[] data, Camera camera);
        }

        public interface IAutoFocusCallback : Android.Runtime.IJavaObject
        {
            void OnAutoFocus(bool success, Camera camera);
        }
    }
}
