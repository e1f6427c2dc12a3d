using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Android.Runtime;
using Cyrodor.UI.App;
using Cyrodor.UI.ViewModel;

namespace Wellelor.Tests.Libs
{
    /// <summary>
    /// What the Android host gives the libraries: the application (as the app's own
    /// CyrodorApplication would be) and a loopback HTTP server of media files.
    /// </summary>
    static class LibsHost
    {
        public static readonly TestApplication Application = new TestApplication();
        public static readonly AndroidApplicationContext ApplicationContext = new AndroidApplicationContext(Application);
        public static readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public static readonly string BaseUrl = StartServer();

        /// <summary>A WAV file of silence: 8 kHz, mono, 16 bit.</summary>
        public static byte[] Wav(int milliseconds)
        {
            var data = 16 * milliseconds;
            var wav = new byte[44 + data];
            void Put(int at, string text) => System.Text.Encoding.ASCII.GetBytes(text).CopyTo(wav, at);
            void Int(int at, int value) => BitConverter.GetBytes(value).CopyTo(wav, at);
            Put(0, "RIFF"); Int(4, 36 + data); Put(8, "WAVEfmt "); Int(16, 16);
            BitConverter.GetBytes((short)1).CopyTo(wav, 20); BitConverter.GetBytes((short)1).CopyTo(wav, 22);
            Int(24, 8000); Int(28, 16000); BitConverter.GetBytes((short)2).CopyTo(wav, 32); BitConverter.GetBytes((short)16).CopyTo(wav, 34);
            Put(36, "data"); Int(40, data);
            return wav;
        }

        static string StartServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            listener.BeginGetContext(Serve, listener);
            return $"http://127.0.0.1:{port}/";
        }

        static void Serve(IAsyncResult result)
        {
            var listener = (HttpListener)result.AsyncState;
            var context = listener.EndGetContext(result);
            listener.BeginGetContext(Serve, listener);
            byte[] body;
            lock (Files)
                Files.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out body);
            context.Response.StatusCode = body == null ? 404 : 200;
            if (body != null)
                context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        public class TestApplication : CyrodorApplication
        {
            public TestApplication() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }

            public override Model CreateViewModel(string key, Type viewModelType) => null;
        }
    }
}
