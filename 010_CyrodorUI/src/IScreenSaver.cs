/*
 * Exposes a read-write flag for keeping the screen on.
 */
namespace Cyrodor.UI
{
    public interface IScreenSaver
    {
        bool KeepScreenOn { get; set; }
    }
}
