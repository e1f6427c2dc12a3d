/*
 * Foreground window settings: click pass-through mode and whether the status bar is hidden.
 */
namespace Cyrodor.UI.Property.Interface
{
    public interface IUIForegroundWindowProperty
    {
        ClickPassThrough ClickPassThrough { get; set; }
        bool HideStatusBar { get; set; }
    }
}
