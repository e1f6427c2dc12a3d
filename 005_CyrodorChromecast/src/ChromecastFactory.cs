/*
 * Registers the cast feature with the shared UI container and factories, and only the first call
 * to Setup does anything. It binds the cast context globally, maps ChromecastButton to its
 * property implementor, and registers a builder that makes a white-tinted media route button on
 * the current activity.
 */
using Android.Content;
using Android.Gms.Cast.Framework;
using AndroidX.MediaRouter.App;

using Cyrodor.Chromecast.Component;
using Cyrodor.Chromecast.Context;
using Cyrodor.Chromecast.Property;
using Cyrodor.Chromecast.View;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Utils;

namespace Cyrodor.Chromecast
{
    /// <summary>
    /// Factory for registering new experience elements, if needed.
    /// </summary>
    public static class ChromecastFactory
    {
        /// <summary>
        /// Static flag, so later Setup calls do nothing, even with another container.
        /// </summary>
        private static bool _initialized;

        public static void Setup(IContainer container)
        {
            if (!_initialized)
            {
                _initialized = true;
                PlatformSetup(container);
            }
        }

        static void PlatformSetup(IContainer container)
        {
            container.Register<IChromecastContext, ChromecastContext>(Scope.Global);

            PropertyImplementorFactory.Instance.AddProperty<IChromecastButtonPropertyImp>(typeof(ChromecastButton), ()=>new ChromecastButtonImp());

            ComponentImplementorFactory.Instance.AddComponent(typeof(ChromecastButton), info =>
            {
                // The activity is resolved each time a button is built, not at setup.
                var button = new CyrodorMediaRouteButton(container.GetService<IActivityService>().Activity)
                {
                    TintColor = Color.WHITE
                };
                // The Cast framework helper links the new button to cast route discovery.
                CastButtonFactory.SetUpMediaRouteButton(container.GetService<IActivityService>().Activity, button);

                return button;
            });
        }
    }
}
