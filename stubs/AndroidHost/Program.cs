// The Android host launcher: starts the app on the stand-in platform and browses and plays it as Android
// Auto would, printing what comes back. Usage: AndroidHost [media id to play]
using System;
using System.Linq;
using System.Threading;
using Android.Media;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var host = AutoHost.Start();
            Console.WriteLine("WellelorApplication.OnCreate done");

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
                return 1;
            }

            Console.WriteLine("play " + toPlay);
            var controller = host.Controller;
            host.OnMain(() => controller.GetTransportControls().PlayFromMediaId(toPlay, null));
            for (int i = 0; i < 50 && controller.PlaybackState?.State != Android.Media.Session.PlaybackStateCode.Playing; i++)
            {
                Thread.Sleep(200);
            }

            var metadata = controller.Metadata;
            Console.WriteLine($"state: {controller.PlaybackState?.State}");
            Console.WriteLine($"title: {metadata?.GetString(MediaMetadata.MetadataKeyTitle)}");
            Console.WriteLine($"artist: {metadata?.GetString(MediaMetadata.MetadataKeyArtist)}");
            return controller.PlaybackState?.State == Android.Media.Session.PlaybackStateCode.Playing ? 0 : 1;
        }
    }
}
