using System;
using System.Collections.Generic;
using System.Linq;
using Cyrodor.UI.Animation;
using Cyrodor.UI.Animation.Implementation;
using Cyrodor.UI.App;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Controller
{
    /// <summary>
    /// Stack-based navigator in which the last item of controllers is on top. A switch requested
    /// while another switch is running is queued and runs in order afterwards.
    /// </summary>
    public class NavigationController : BaseNavigationController
    {
        private readonly List<IController> controllers = new List<IController>();
        private readonly Queue<Action> transitionQueue = new Queue<Action>();
        private IAnimation currentInAnimation;
        private IAnimation currentOutAnimation;
        private HeaderElement header;
        private bool inTransition;
        private IUIElementContainer viewContainer;

        public NavigationController(IAppUserInteraction appUserInteraction, IDisplayTimeKeeper displayTimeKeeper)
            : base(displayTimeKeeper)
        {
            AppUserInteraction = appUserInteraction ?? throw new ArgumentNullException(nameof(appUserInteraction));
            AnimationDelegate = new NavigationControllerAnimationDelegate();
        }

        /// <summary>
        /// Controllers managed by the NavigationController.
        /// </summary>
        public override IList<IController> Controllers
        {
            get { return controllers; }
        }

        /// <summary>
        /// The controller at the top of the stack.
        /// </summary>
        public override IController TopController
        {
            get
            {
                // An empty stack yields null instead of throwing.
                if (controllers.Count <= 0)
                {
                    return null;
                }
                else
                {
                    return controllers.Last();
                }
            }
        }

        public INavigationControllerAnimationDelegate AnimationDelegate { get; set; }

        public IAppUserInteraction AppUserInteraction { get; private set; }

        /// <summary>
        /// Header to use when transitioning between controllers.
        /// </summary>
        /// <value>The header.</value>
        public override HeaderElement Header
        {
            get { return header; }
            set
            {
                header = value;
                // The header's back button goes through NavigateBack, so the top controller
                // decides whether to pop.
                header.BackAction = () => NavigateBack();
            }
        }

        /// <summary>
        /// Used to specify the container Views are added into as the stack is transitioned between controllers.
        /// </summary>
        public override IUIElementContainer ViewContainer
        {
            get { return viewContainer; }
            set
            {
                viewContainer = value;
                // Keeps the animation delegate working in the same container.
                AnimationDelegate.Container = viewContainer;
            }
        }

        /// <summary>
        /// Inserts the controller at the specified index from the top of the controller stack.
        /// </summary>
        /// <param name="controller">Controller.</param>
        /// <param name="insertIndexFromTopOfStack">Insertion index from top of stack.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public override void Insert<T>(T controller, int insertIndexFromTopOfStack)
        {
            // This runs before insertion so split controllers get their own navigator.
            SetNavigationController((IController)controller);
            IController previousController = controllers.Count > 0 ? TopController : null;
            // The index counts from the top. With 3 controllers, index 0 appends at position 3 and
            // becomes the top, while index 1 inserts at position 2, just below the top. An index
            // above the count throws from List.Insert.
            controllers.Insert(controllers.Count - insertIndexFromTopOfStack, (IController)controller);
            // Only an insert at the top changes what is shown, so only then is a switch queued,
            // without animation.
            if (insertIndexFromTopOfStack == 0)
            {
                QueueControllerFromTo(previousController, false, (IController)controller, AnimationDirection.None, false);
            }
        }

        /// <summary>
        /// Indicates if the specified controller type is already on the stack or not.
        /// </summary>
        /// <returns><c>true</c> if is already in stack; otherwise, <c>false</c>.</returns>
        /// <param name="controllerType">Controller type.</param>
        public override bool IsAlreadyInStack(Type controllerType)
        {
            return controllers.Any((controller) => controller.GetType() == controllerType);
        }

        /// <summary>
        /// Navigates back through the NavigationController.
        /// </summary>
        public override bool NavigateBack()
        {
            //ViewController should control whether or not back navigation is possible.
            return TopController?.OnBackPressed() ?? false;
        }

        /// <summary>
        /// Pops the top ViewController from the stack.
        /// </summary>
        /// <param name="animated">If set to <c>true</c> pop with animation.</param>
        public override void Pop(bool animated)
        {
            // The root is never popped.
            if (controllers.Count < 2)
            {
                return;
            }

            // The top is removed before the switch so TopController already names the destination.
            // The old controller is disposed once its transition ends.
            IController oldController = RemoveTop();
            QueueControllerFromTo(oldController, true, TopController, animated ? AnimationDirection.Right : AnimationDirection.None, animated);
        }

        /// <summary>
        /// Navigate to the specified Controller type, returns true if found and false if not found.
        /// </summary>
        /// <returns><c>true</c>, if was popped, <c>false</c> otherwise.</returns>
        /// <param name="controllerType">Controller type.</param>
        /// <param name="animated">If set to <c>true</c> pop with animation.</param>
        /// <param name="removeDestinationFromStack">If set to <c>true</c> destination controller will be removed from the stack.</param>
        public override bool PopTo(Type controllerType, bool animated, bool removeDestinationFromStack)
        {
            // Expects a non-empty stack. With a single controller nothing is removed, and the
            // result only reports whether it has the requested type.
            if (controllers.Count < 2)
            {
                return TopController.GetType() == controllerType;
            }
            else if (TopController.GetType() == controllerType)
            {
                // Removing a destination that is already on top is a plain pop.
                if (removeDestinationFromStack)
                {
                    Pop(animated);
                }

                return true;
            }

            bool poppedTo = false;
            IController oldController = RemoveTop();
            IController destination = null;
            // The loop stops at index 1, so the root is never removed or matched. For example,
            // with [Root, A, B, C] and target A, C is removed as the old top, B is disposed and A
            // becomes the destination. With no match, everything above the root is disposed, the
            // root becomes the destination, and false is returned.
            for (int controllerIndex = controllers.Count - 1; controllerIndex > 0; controllerIndex--)
            {
                IController controller = controllers[controllerIndex];
                if (controller.GetType() != controllerType)
                {
                    controllers.RemoveAt(controllerIndex);
                    controller.Dispose();
                }
                else
                {
                    if (removeDestinationFromStack)
                    {
                        controllers.RemoveAt(controllerIndex);
                        controller.Dispose();
                    }

                    poppedTo = true;
                    // If the destination itself was removed, the controller below it is shown.
                    destination = TopController;
                    break;
                }
            }

            if (destination == null)
            {
                destination = TopController;
            }

            QueueControllerFromTo(oldController, true, destination, animated ? AnimationDirection.Right : AnimationDirection.None, animated);

            return poppedTo;
        }

        /// <summary>
        /// Pops to the root controller, in other words clears out the stack.
        /// </summary>
        /// <param name="animated">If set to <c>true</c> pop with animation.</param>
        public override void PopToRoot(bool animated)
        {
            if (controllers.Count < 2)
            {
                return;
            }

            IController oldController = RemoveTop();
            // Disposes everything above index 0 and keeps the root.
            for (int controllerIndex = controllers.Count - 1; controllerIndex > 0; controllerIndex--)
            {
                IController controller = controllers[controllerIndex];
                controllers.RemoveAt(controllerIndex);
                controller.Dispose();
            }

            QueueControllerFromTo(oldController, true, TopController, animated ? AnimationDirection.Right : AnimationDirection.None, animated);
        }

        /// <summary>
        /// Pushes the specified ViewController onto the stack.
        /// </summary>
        /// <param name="controller">Controller.</param>
        /// <param name="animated">If set to <c>true</c> push with animation.</param>
        public override void Push(IController controller, bool animated)
        {
            SetNavigationController(controller);
            IController oldController = controllers.Count == 0 ? null : TopController;
            controllers.Add(controller);
            QueueControllerFromTo(oldController, false, controller, animated ? AnimationDirection.Left : AnimationDirection.None, animated);
        }

        /// <summary>
        /// Pushes the specified ViewController onto the stack while limiting the number of instances on the stack to the integer provided.
        /// If the pushed ViewController type will put the instances of that ViewController over the limit, remove the instances starting from the back of the stack.
        /// This is useful if you have several Push operations to a parent ViewController, where each Push leads onto you pushing a new child ViewController.
        /// Each child ViewController could potentially push a new parent instance, and you don't always want these parent ViewControllers to stack up
        /// as you move through the app.
        /// </summary>
        /// <param name="controller">Controller.</param>
        /// <param name="animated">If set to <c>true</c> push with animation.</param>
        /// <param name="numberOfAllowedInstancesInStack">How many instances of this ViewController type are allowed in the stack.</param>
        public override void PushLimitInstances(IController controller, int numberOfAllowedInstancesInStack, bool animated)
        {
            SetNavigationController(controller);
            Type controllerType = controller.GetType();
            // This is the existing instances plus the new one, minus the limit. For example, 3
            // existing with a limit of 2 gives 2 to delete. Deletion scans from the bottom of the
            // stack.
            int instancesToDelete = Controllers.Count(vc => vc.GetType() == controllerType) + 1 - numberOfAllowedInstancesInStack;
            IController oldController = controllers.Count == 0 ? null : TopController;
            bool disposeOldController = false;
            if (instancesToDelete > 0)
            {
                bool itemsToDelete = false;
                int indexStart = -1;
                int count = 0;
                for (int i = 0; i < controllers.Count; i++)
                {
                    IController vc = controllers[i];
                    if (vc.GetType() == controllerType)
                    {
                        if (instancesToDelete == 0)
                        {
                            break;
                        }

                        instancesToDelete--;
                        itemsToDelete = true;

                        if (indexStart == -1)
                        {
                            indexStart = i;
                        }
                    }

                    if (itemsToDelete)
                    {
                        //we are at the end so don't dispose the ViewController but replace it instead
                        if (i == controllers.Count - 1)
                        {
                            // The displayed top is not disposed here. The switch disposes it after
                            // it leaves the screen.
                            disposeOldController = true;
                        }
                        else
                        {
                            vc.Dispose();
                        }

                        count++;
                    }
                }

                controllers.RemoveRange(indexStart, count);
            }

            controllers.Add(controller);
            QueueControllerFromTo(oldController, disposeOldController, controller, animated ? AnimationDirection.Left : AnimationDirection.None, animated);
        }

        /// <summary>
        /// Pushes the specified ViewController onto the stack while ensuring that you never have more than one instance of that ViewController on the
        /// stack at once. Useful for parent ViewControllers which exist in several workflows.
        /// </summary>
        /// <param name="controller">Controller.</param>
        /// <param name="animated">If set to <c>true</c> push with animation.</param>
        /// <param name="replaceAnimated">If set to <c>true</c> replace with animation.</param>
        public override void PushUnique(IController controller, bool animated, bool replaceAnimated)
        {
            SetNavigationController(controller);
            Type controllerType = controller.GetType();
            bool animate = animated;
            bool disposePrevious = false;
            IController previousController = controllers.Count > 0 ? TopController : null;

            // Only the first instance of the type is replaced, and replaceAnimated then decides
            // the animation.
            IController existing = controllers.FirstOrDefault((vc) => vc.GetType() == controllerType);
            if (existing != null)
            {
                // An instance on top is still displayed, so the switch disposes it after the
                // transition.
                if (existing != previousController)
                {
                    existing.Dispose();
                }
                else
                {
                    disposePrevious = true;
                }
                controllers.Remove(existing);
                animate = replaceAnimated;
            }

            controllers.Add(controller);
            QueueControllerFromTo(previousController, disposePrevious, controller, animate ? AnimationDirection.Left : AnimationDirection.None, animate);
        }

        public override void SetRoot(IController newRootController, AnimationDirection direction)
        {
            SetNavigationController(newRootController);
            // The top is kept out of the disposal loop so the switch can take it off screen and
            // then dispose it. The header changes without animation.
            IController removing = controllers.Count > 0 ? RemoveTop() : null;

            foreach (IController controller in controllers)
            {
                controller.Dispose();
            }
            ViewContainer?.RemoveAllChild();
            controllers.Clear();

            controllers.Add(newRootController);
            QueueControllerFromTo(removing, true, newRootController, direction, false);
        }

        public void TransitionHeaderComponents(HeaderComponents headerComponents, bool animated, AnimationDirection animationDirection)
        {
            if (Header != null && headerComponents != null)
            {
                Header.SetLeftElement(headerComponents.LeftNavigationItem, animated);
                // A title takes precedence over a center element.
                if (headerComponents.Title != null)
                {
                    Header.SetTitle(headerComponents.Title, animated);
                }
                else
                {
                    Header.SetCenterElement(headerComponents.CenterNavigationItem, animated);
                }
                Header.SetRightElement(headerComponents.RightNavigationItem, animated);

                Header.SetVisibility(headerComponents.Visibility, animated, animationDirection);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (IController controller in controllers)
                {
                    controller.Dispose();
                }

                // Pending switches are dropped so they never run against disposed controllers.
                transitionQueue.Clear();
                controllers.Clear();
                header = null;
                ViewContainer = null;
                AppUserInteraction = null;
                AnimationDelegate = null;
                currentInAnimation?.Dispose();
                currentOutAnimation?.Dispose();
            }
        }

        private void DeQueueTransition()
        {
            if (transitionQueue.Count > 0)
            {
                transitionQueue.Dequeue().Invoke();
            }
        }

        private void EndOldControllerTransition(IController oldController, bool dispose)
        {
            if (oldController != null)
            {
                IUIElement oldView = oldController.View;
                if (oldView != null)
                {
                    ViewContainer?.RemoveChild(oldView);
                }
                oldController.PauseTransitionComplete();

                if (dispose)
                {
                    oldController.Dispose();
                }
            }
        }

        private void QueueControllerFromTo(IController oldController, bool disposeFromController, IController newController, AnimationDirection animationDirection, bool animateHeader)
        {
            // inTransition is true only while SwitchControllerFromTo runs synchronously. This
            // queues requests made from inside a switch, such as from lifecycle callbacks or
            // OnNavigate handlers. Animations finish later, after the flag is reset.
            if (inTransition)
            {
                transitionQueue.Enqueue(() => SwitchControllerFromTo(oldController, disposeFromController, newController, animationDirection, animateHeader));
            }
            else
            {
                SwitchControllerFromTo(oldController, disposeFromController, newController, animationDirection, animateHeader);
            }
        }

        private IController RemoveTop()
        {
            IController oldController = TopController;
            // Callers must ensure the stack is not empty.
            controllers.RemoveAt(controllers.Count - 1);
            return oldController;
        }

        private void SetNavigationController(IController controller)
        {
            // A split controller gets its own navigator that forwards to this one. It copies the
            // header assigned at this moment.
            if (controller is ISplitController split && split.UseSplitView)
            {
                split.NavigationController = new SplitNavigationController(split, new DisplayTimeKeeper(ServiceLocator.GetService<ISystemTimeProvider>(), ServiceLocator.GetService<IAppBackgroundManager>()))
                {
                    Header = Header,
                    DefaultNavigationController = this
                };
            }
            else
            {
                controller.NavigationController = this;
            }
        }

        private void SwitchControllerFromTo(IController oldController, bool disposeFromController, IController newController, AnimationDirection animationDirection, bool animateHeader)
        {
            // Nothing to switch, but the queue is still drained so later requests run.
            if (ReferenceEquals(oldController, newController))
            {
                DeQueueTransition();
                return;
            }

            inTransition = true;
            // The view is created on first display and reused when the controller is shown again.
            if (newController.View == null)
            {
                newController.CreateView();
            }
            newController.View.Visibility = Property.Interface.Visibility.Visible;
            ViewContainer?.AddChild(newController.View);
            // The new controller resumes before the old one pauses.
            newController.Resume();
            oldController?.Pause();

            // Animations of an earlier switch are disposed before new ones start.
            currentOutAnimation?.Dispose();
            currentInAnimation?.Dispose();

            // A queued switch can run after the stack has changed, so the header follows only a
            // controller that is still on top.
            if (ReferenceEquals(newController, TopController))
            {
                TransitionHeaderComponents(newController.HeaderComponents, animateHeader, animationDirection);
            }

            if (animationDirection != AnimationDirection.None)
            {
                // Input stays disabled until the incoming animation completes for the controller
                // still on top.
                AppUserInteraction.EnableUserInteraction = false;

                if (oldController != null)
                {
                    currentOutAnimation = AnimationDelegate.Animate(oldController.View, animationDirection, false, wasCanceled =>
                    {
                        // An old controller that became top again during the animation keeps its
                        // view and is not disposed.
                        if (!ReferenceEquals(oldController, TopController))
                        {
                            EndOldControllerTransition(oldController, disposeFromController);
                        }
                    });
                }

                newController.View.Opacity = 0;

                currentInAnimation = AnimationDelegate.Animate(newController.View, animationDirection, true, wasCanceled =>
                {
                    if (ReferenceEquals(newController, TopController))
                    {
                        AppUserInteraction.EnableUserInteraction = true;
                        newController.ResumeTransitionComplete();
                    }
                });
            }
            else
            {
                // Without animation the old view is removed and the controller is disposed, if
                // requested, immediately.
                EndOldControllerTransition(oldController, disposeFromController);

                if (ReferenceEquals(newController, TopController))
                {
                    AppUserInteraction.EnableUserInteraction = true;
                    newController.ResumeTransitionComplete();
                }
            }

            // The flag is reset before the event and the dequeue, so both can start the next
            // switch directly.
            inTransition = false;
            RaiseOnNavigate(new OnNavigationEventArgs { FromController = oldController, ToController = newController });
            DeQueueTransition();
        }
    }
}
