/*
 * Lays out a main page and a detail page side by side in a horizontal stack, and manages the
 * detail page's lifecycle as it is replaced. OnCreate must run first: it adds both containers to
 * the parent, places the main controller's view and hands the parent to the main controller as its
 * view. Until a detail page is shown, the main container spans the full width and the detail
 * container is invisible at zero width. SetDetailPage swaps detail controllers, widens the detail
 * pane on first use, and calls ResumeTransitionComplete when the width animation ends or after
 * ResumeDelay milliseconds.
 */
using System;
using Cyrodor.UI.Animation;
using Cyrodor.UI.Animation.Implementation;
using Cyrodor.UI.Controller;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Behavior
{
    public class SplitControllerBehavior : IBehavior
    {
        #region Constants

        /// <summary>
        /// Used both for the length of the width animation and for the delay before a detail page's
        /// transition is reported complete.
        /// </summary>
        public const int DEFAULT_TRANSITION_DURATION_MS = 250;
        /// <summary>
        /// Share of the width given to the main pane; the detail pane gets the rest, so 0.42 and
        /// 0.58.
        /// </summary>
        public const float SPLIT_RATIO = 0.42f;
        #endregion

        #region Private Data

        private readonly IUIThreadQueue uiThreadQueue;

        /// <summary>
        /// Pending completion callback posted to the UI queue. It is kept so it can be cancelled
        /// when a new detail page arrives or on dispose.
        /// </summary>
        private Action delayedTransitionAction;

        #endregion

        #region Properties

        public virtual IController DetailController { get; set; }
        public bool DisposeControllerOnNavigation { get; set; } = true;
        public ISplitController MainController { get; set; }
        public float MainViewRatio { get; set; } = SPLIT_RATIO;
        public int MainViewSize { get; set; } = 320; // 320dp
        public UIElementStackContainer ParentContainer { get; set; } = new UIElementStackContainer
        {
            WidthMode = Property.Interface.SizeMode.MatchParent,
            HeightMode = Property.Interface.SizeMode.MatchParent,
            Orientation = Property.Interface.Orientation.Horizontal
        };

        public int ResumeDelay { get; set; } = DEFAULT_TRANSITION_DURATION_MS;
        public SplitViewSizeOptions SizeOptions { get; set; } = SplitViewSizeOptions.Ratio;
        public int TransitionDuration { get; set; } = DEFAULT_TRANSITION_DURATION_MS;
        /// <summary>
        /// Starts invisible at zero width, so only the main page shows until the first detail page
        /// is set.
        /// </summary>
        protected IUIElementContainer DetailContainerView { get; private set; } = new UIElementAbsoluteContainer
        {
            WidthPercent = 0.0f,
            HeightMode = Property.Interface.SizeMode.MatchParent,
            Visibility = Property.Interface.Visibility.Invisible
        };

        protected IUIElementContainer MainContainerView { get; private set; } = new UIElementAbsoluteContainer
        {
            WidthPercent = 1.0f,
            HeightMode = Property.Interface.SizeMode.MatchParent
        };

        #endregion

        #region Constructors

        public SplitControllerBehavior(IUIThreadQueue uiThreadQueue)
        {
            this.uiThreadQueue = uiThreadQueue ?? throw new ArgumentNullException(nameof(uiThreadQueue));
        }

        #endregion

        #region Public Methods

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void DoBinding(Binding bindingView)
        {
        }

        public void OnCreate()
        {
            ParentContainer.AddChild(MainContainerView);
            ParentContainer.AddChild(DetailContainerView);
            AddPageToContainer(MainContainerView, MainController);
            MainController.View = ParentContainer;
        }

        public void Pause()
        {
            DetailController?.Pause();
        }

        public void PauseTransitionComplete()
        {
            DetailController?.PauseTransitionComplete();
        }

        /// <summary>
        /// Shows the detail pane and splits the width at once; with the default ratio, the main
        /// pane takes 0.42 and the detail pane 0.58.
        /// </summary>
        public void ResizeMainView()
        {
            DetailContainerView.Visibility = Property.Interface.Visibility.Visible;
            if (SizeOptions == SplitViewSizeOptions.Ratio)
            {
                MainContainerView.WidthPercent = MainViewRatio;
                DetailContainerView.WidthPercent = 1.0f - MainViewRatio;
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        public void Resume()
        {
            DetailController?.Resume();
        }

        public void ResumeTransitionComplete()
        {
            DetailController?.ResumeTransitionComplete();
        }

        public void SetDetailPage(IController detailPage, bool animated)
        {
            // A completion still queued for the previous detail page is cancelled first, so it
            // cannot fire after the swap.
            CancelDelayedTransition();

            DetailController?.Pause();
            DetailController?.PauseTransitionComplete();

            // When this is off, the outgoing controller is only paused here and is not disposed.
            if (DisposeControllerOnNavigation)
            {
                DetailController?.Dispose();
            }

            DetailContainerView.RemoveAllChild();

            DetailController = detailPage;

            // A detail controller may arrive without a view; creating it here ensures there is one
            // to add to the container.
            if (DetailController.View == null)
            {
                DetailController.CreateView();
            }
            AddPageToContainer(DetailContainerView, DetailController);
            if (DetailContainerView != null)
            {
                var transitionController = DetailController;
                var transitionDelay = ResumeDelay;
                // Only the first detail page, shown while the pane is still hidden, changes the
                // layout. Later pages replace content in an already visible pane and go straight
                // to the delayed completion.
                if (DetailContainerView.Visibility != Property.Interface.Visibility.Visible)
                {
                    DetailContainerView.Visibility = Property.Interface.Visibility.Visible;
                    if (animated)
                    {
                        // A negative delay marks that the animation's end action will report
                        // completion, so no delayed post is made below.
                        transitionDelay = -1;
                        AnimateDetailPage(transitionController);
                    }
                    else
                    {
                        ResizeMainView();
                    }
                }

                MainController.OnDetailViewChanged(DetailController);
                DetailController.Resume();
                if (transitionDelay >= 0)
                {
                    // The controller is captured now so that OnTransitionCompleted can ignore the
                    // callback if another page replaces it within the delay. For example, with
                    // ResumeDelay at 250, a second SetDetailPage after 100 ms cancels this post.
                    delayedTransitionAction = new Action(() => { OnTransitionCompleted(transitionController); });
                    uiThreadQueue.PostDelayed(delayedTransitionAction, transitionDelay);
                }
            }
        }
        #endregion

        #region Protected Methods

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CancelDelayedTransition();

                DetailController?.Dispose();
                DetailController = null;
                if (MainContainerView != null)
                {
                    ParentContainer.RemoveChild(MainContainerView);
                    MainContainerView.Dispose();
                    MainContainerView = null;
                }

                if (DetailContainerView != null)
                {
                    ParentContainer.RemoveChild(DetailContainerView);
                    DetailContainerView.Dispose();
                    DetailContainerView = null;
                }

                ParentContainer = null;
                // The main controller's navigation controller is disposed here; the main
                // controller itself is not.
                MainController.NavigationController?.Dispose();
                MainController.NavigationController = null;
            }
        }
        #endregion

        #region Private Methods

        private void AddPageToContainer(IUIElementContainer pageContainer, IController page)
        {
            if (pageContainer == null || page == null)
            {
                return;
            }

            pageContainer.AddChild(page.View);
        }

        private void AnimateDetailPage(IController transitionController)
        {
            // Both panes animate together, with ease-out timing, from their current width
            // percentages to the split. From the initial state, the main pane goes from 1.0 to
            // 0.42 and the detail pane from 0.0 to 0.58.
            var mainViewAnimator = new FloatPropertyAnimation(MainContainerView)
            {
                Duration = TransitionDuration,
                Interpolator = AnimationEasing.EaseOut,
                PropertyGetter = () => { return MainContainerView.WidthPercent; },
                PropertySetter = (newValue) => { MainContainerView.WidthPercent = newValue; },
                ToValue = MainViewRatio
            };
            var detailViewAnimator = new FloatPropertyAnimation(DetailContainerView)
            {
                Duration = TransitionDuration,
                Interpolator = AnimationEasing.EaseOut,
                PropertyGetter = () => { return DetailContainerView.WidthPercent; },
                PropertySetter = (newValue) => { DetailContainerView.WidthPercent = newValue; },
                ToValue = 1.0f - MainViewRatio
            };
            var animations = new AnimationSet();
            animations.Add(mainViewAnimator);
            animations.Add(detailViewAnimator);
            // Completion runs whether the set finished or was cancelled, because the flag is not
            // checked. OnTransitionCompleted then drops it if the page has changed.
            animations.OnAnimationEndAction = new Action<bool>((isCancelled) =>
            {
                OnTransitionCompleted(transitionController);
            });
            animations.Start();
        }

        private void CancelDelayedTransition()
        {
            if (delayedTransitionAction != null)
            {
                uiThreadQueue.Cancel(delayedTransitionAction);
                delayedTransitionAction = null;
            }
        }

        private void OnTransitionCompleted(IController transitionController)
        {
            // If there is no DetailController (e.g. user hit back), or if DetailController has already changed (e.g. user hit detail that had same ViewModel), do nothing
            if (DetailController != null && DetailController == transitionController)
            {
                // Clearing the field keeps a later CancelDelayedTransition from cancelling a
                // callback that has already run.
                delayedTransitionAction = null;

                transitionController.ResumeTransitionComplete();
            }
        }
        #endregion    
    }
}
