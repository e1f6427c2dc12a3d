// Stand-in for the Cast framework OptionsProvider: the app's class that gives the cast options
// (named in the app manifest; found by CastContext here).
using System.Collections.Generic;

namespace Android.Gms.Cast.Framework
{
    public partial interface IOptionsProvider : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        IList<SessionProvider> GetAdditionalSessionProviders(global::Android.Content.Context appContext);
        CastOptions GetCastOptions(global::Android.Content.Context appContext);
    }
}
