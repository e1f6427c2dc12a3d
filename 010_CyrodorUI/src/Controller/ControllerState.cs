/*
 * Lists the lifecycle states a controller reports through its State property, ending with
 * Disposed.
 */
namespace Cyrodor.UI.Controller
{
    public enum ControllerState
    {
        Paused,
        PauseTransitionCompleted,
        Resumed,
        ResumeTransitionCompleted,
        Disposed
    }
}
