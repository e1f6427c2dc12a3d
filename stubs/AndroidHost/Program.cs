// The Android host launcher: starts the app and its launcher screen on the stand-in platform and browses
// and plays it as Android Auto would, printing what comes back. Usage: AndroidHost [media id to play]
using System;
using System.Linq;
using System.Threading;
using Android.Media;
using Android.Views;
using Cyrodor.UI.Monitor;
using Cyrodor.UI.Widget;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var host = AutoHost.Start();
            Console.WriteLine("WellelorApplication.OnCreate done");

            // The launcher screen, as the system starts it after the application: its content is the main window,
            // whose first layer is the main layer with the main layout's views.
            host.Launch();
            host.OnMain(() =>
            {
                var current = ((IActivityMonitor)host.Application.Container.GetService(typeof(IActivityMonitor))).CurrentActivity;
                var layout = ((ILayerService)host.Application.Container.GetService(typeof(ILayerService))).MainLayerLayout;
                var mainLayer = (ViewGroup)((ViewGroup)current.ContentView).GetChildAt(0);
                var views = Enumerable.Range(0, mainLayer.ChildCount).Select(i => mainLayer.GetChildAt(i).GetType().Name);
                Console.WriteLine($"current activity: {current.GetType().Name}, main layout {layout.GetType().Name}: {string.Join(", ", views)}");
            });

            // One service of each part, resolved from the container the app built.
            var services = new[]
            {
                typeof(Cyrodor.UI.Threading.IUIThreadQueue), typeof(Communication.Wellelor.ILogin), typeof(Communication.Wellelor.IQueries),
                typeof(Communication.Wellelor.TrackRequest.ITrackRequestFactory), typeof(Cyrodor.Audio.Session.IAudioSessionAndroid),
                typeof(Cyrodor.Chromecast.Context.IChromecastContext), typeof(Cyrodor.Payment.IPaymentManager), typeof(Cyrodor.Watermark.IWatermark),
                typeof(Wellelor.Core.Data.Model.IAccount), typeof(Wellelor.Core.Command.ICommandManager), typeof(Wellelor.Core.Setup.IWellelorSessionInitializer),
                typeof(Wellelor.Core.PlayerHelper.IRemotePlayerManager), typeof(Wellelor.Core.Auto.CarManager),
                typeof(Wellelor.Android.MediaSessionCyrodor.IMediaSessionManager), typeof(Wellelor.Android.MediaSessionCyrodor.IMediaSessionUpdater)
            };
            var unresolved = services.Where(type => host.Application.Container.GetService(type) == null).Select(type => type.Name).ToList();
            Console.WriteLine($"services resolved: {services.Length - unresolved.Count}/{services.Length}" + (unresolved.Count > 0 ? " missing " + string.Join(", ", unresolved) : ""));

            var root = host.Connect();
            Console.WriteLine("root: " + root.RootId);

            var timeout = TimeSpan.FromSeconds(30);
            var tabs = host.LoadChildren(root.RootId, timeout);
            string firstChannel = null;
            foreach (var tab in tabs)
            {
                Console.WriteLine($"tab {tab.MediaId}: {tab.Description.Title}");
                var children = host.LoadChildren(tab.MediaId, timeout) ?? Array.Empty<Android.Media.Browse.MediaBrowser.MediaItem>();
                foreach (var child in children)
                {
                    Console.WriteLine($"    {(child.IsPlayable ? "play" : "open")} {child.MediaId}: {child.Description.Title}");
                    firstChannel ??= child.IsPlayable ? child.MediaId : null;
                }
            }

            var toPlay = args.FirstOrDefault() ?? firstChannel;
            if (toPlay == null)
            {
                Console.WriteLine("nothing to play");
                // After what the service posted to the main thread (an error it shows).
                host.OnMain(() => PrintSession(host.Controller));
                return 1;
            }

            Console.WriteLine("play " + toPlay);
            var controller = host.Controller;
            host.OnMain(() => controller.GetTransportControls().PlayFromMediaId(toPlay, null));
            for (int i = 0; i < 50 && controller.PlaybackState?.State != Android.Media.Session.PlaybackStateCode.Playing; i++)
            {
                Thread.Sleep(200);
            }

            PrintSession(controller);
            return controller.PlaybackState?.State == Android.Media.Session.PlaybackStateCode.Playing ? 0 : 1;
        }

        static void PrintSession(Android.Media.Session.MediaController controller)
        {
            var metadata = controller.Metadata;
            Console.WriteLine($"state: {controller.PlaybackState?.State}");
            Console.WriteLine($"title: {metadata?.GetString(MediaMetadata.MetadataKeyTitle)}");
            Console.WriteLine($"artist: {metadata?.GetString(MediaMetadata.MetadataKeyArtist)}");
        }
    }
}
