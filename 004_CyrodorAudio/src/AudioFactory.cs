/*
 * Registers the Android audio focus, route-change, session and player implementations in a
 * dependency container, doing so only on the first Setup call.
 */
using Cyrodor.Audio.Media;
using Cyrodor.Audio.Route;
using Cyrodor.Audio.Session;
using Cyrodor.UI.Injection;

namespace Cyrodor.Audio;

public static class AudioFactory
{
    static bool _initialized;

    public static void Setup(IContainer container)
    {
        // Later calls return without registering anything again.
        if (!_initialized)
        {
            _initialized = true;
            PlatformSetup(container);
        }
    }

    static void PlatformSetup(IContainer container)
    {
        container.Register<IAudioFocusManager, AudioFocusManagerAndroid>(Scope.Singleton);
        container.Register<IRouteChangeDetector, RouteChangeDetectorAndroid>(Scope.Singleton);
        // IAudioSession is resolved through this delegate, which looks up IAudioSessionAndroid
        // each time it runs, not at registration.
        container.Register<IAudioSession>(container.GetService<IAudioSessionAndroid>, Scope.Singleton);
        container.Register<IAudioSessionAndroid, AudioSessionAndroid>(Scope.Singleton);
        container.Register<IAudioPlayer, AudioPlayerAndroid>(Scope.Transient);
    }
}
