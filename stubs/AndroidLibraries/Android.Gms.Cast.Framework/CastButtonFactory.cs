// Stand-in for the Cast framework CastButtonFactory: gives a route button the cast routes' selector.
namespace Android.Gms.Cast.Framework
{
    public static partial class CastButtonFactory
    {
        public static void SetUpMediaRouteButton(global::Android.Content.Context context, global::AndroidX.MediaRouter.App.MediaRouteButton mediaRouteButton)
        {
            mediaRouteButton.RouteSelector = new global::AndroidX.MediaRouter.Media.MediaRouteSelector.Builder()
                .AddControlCategory("com.google.android.gms.cast.CATEGORY_CAST/" + CastContext.GetSharedInstance(context).CastOptions.ReceiverApplicationId)
                .Build();
        }
    }
}
