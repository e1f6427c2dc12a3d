/*
 * A change callback that receives the old and new values; it is contravariant in T.
 */
namespace Cyrodor.UI.Utils
{
    public delegate void BindingDelegate<in T>(T old, T value);
}
