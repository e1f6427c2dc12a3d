/*
 * Declares a screen controller's contract: creating its view, attaching behaviors, hiding, pausing
 * and resuming with transition-complete steps, handling the back button and disposal. It also
 * exposes the title, page ID, header components, rotation flag, view and owning navigation
 * controller.
 */
using System;
using Cyrodor.UI.Behavior;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Controller
{
    public interface IController : IDisposable
    {
        #region methods
        void AddBehaviour(IBehavior behavior);
        void CreateView();
        void Hide();
        bool OnBackPressed();
        void Pause();
        void PauseTransitionComplete();
        void Resume();
        void ResumeTransitionComplete();
        #endregion

        #region properties
        HeaderComponents HeaderComponents { get; }
        ControllerState State { get; }
        string Title { get; }
        bool IsRotating { get; set; }
        ICyrodorNavigationController NavigationController { get; set; }
        string PageID { get; set; }
        IUIElement View { get; set; }
        #endregion
    }
}
