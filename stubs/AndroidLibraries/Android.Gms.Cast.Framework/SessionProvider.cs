// Stand-in for the Cast framework SessionProvider: a provider of extra session kinds.
namespace Android.Gms.Cast.Framework
{
    public abstract partial class SessionProvider : Java.Lang.Object
    {
    }
}
