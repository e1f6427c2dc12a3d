/*
 * Three click pass-through modes; None, listed first, is the default value.
 */
namespace Cyrodor.UI.Property.Interface
{
    public enum ClickPassThrough
    {
        None,
        WhenEmpty,
        Always
    }
}
