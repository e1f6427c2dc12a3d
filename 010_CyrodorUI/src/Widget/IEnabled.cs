/*
 * Single read-write Enabled flag, inherited by every IUIElement.
 */
namespace Cyrodor.UI.Widget
{
    public interface IEnabled
    {
        bool Enabled { get; set; }
    }
}
