/*
 * A float opacity plus a Visibility of Visible, Invisible or Gone.
 */
namespace Cyrodor.UI.Property.Interface
{
    public interface IVisibilityProperty
    {
        float Opacity { get; set; }
        Visibility Visibility { get; set; }
    }
}
