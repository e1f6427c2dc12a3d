/*
 * Navigation controller for a split screen. It owns a split behaviour attached to the main
 * controller, shows registered sub-controller types as its detail page, and forwards every other
 * navigation request to DefaultNavigationController. Push is the only call handled here, and it
 * raises navigation events around the detail swap.
 */
using System;
using System.Collections.Generic;
using Cyrodor.UI.Behavior;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Controller
{
    public class SplitNavigationController : BaseNavigationController
    {
        private readonly SplitControllerBehavior splitControllerBehavior;

        public SplitNavigationController(ISplitController controller, IDisplayTimeKeeper displayTimeKeeper)
            : base(displayTimeKeeper)
        {
            // The behaviour takes the UI thread queue from the service locator. It is stored on
            // the controller and added to its behaviours, so it follows that controller's
            // lifecycle.
            splitControllerBehavior = new SplitControllerBehavior(ServiceLocator.GetService<IUIThreadQueue>())
            {
                MainController = controller
            };
            controller.SplitControllerBehavior = splitControllerBehavior;
            controller.AddBehaviour(splitControllerBehavior);
            // TopController has no setter, so this split controller stays the top controller for
            // the lifetime of this instance.
            TopController = controller;
        }

        public override IList<IController> Controllers { get; }

        public override IController TopController { get; }

        public ICyrodorNavigationController DefaultNavigationController { get; set; }

        public override HeaderElement Header { get; set; }

        public override IUIElementContainer ViewContainer { get; set; }

        public override void Insert<T>(T controller, int insertIndexFromTopOfStack)
        {
            // The forwarding calls dereference DefaultNavigationController directly, so it must be
            // set before use; only Pop tolerates null.
            DefaultNavigationController.Insert(controller, insertIndexFromTopOfStack);
        }

        public override bool IsAlreadyInStack(Type viewType)
        {
            return DefaultNavigationController.IsAlreadyInStack(viewType);
        }

        public override bool NavigateBack()
        {
            return DefaultNavigationController.NavigateBack();
        }

        public override void Pop(bool animated)
        {
            DefaultNavigationController?.Pop(animated);
        }

        public override bool PopTo(Type controllerType, bool animated, bool removeDestinationFromStack)
        {
            return DefaultNavigationController.PopTo(controllerType, animated, removeDestinationFromStack);
        }

        public override void PopToRoot(bool animated)
        {
            DefaultNavigationController.PopToRoot(animated);
        }

        public override void Push(IController controller, bool animated)
        {
            // Types not listed in SubControllers go to the default stack as a normal push.
            if (!((ISplitController)TopController).SubControllers.Contains(controller.GetType()))
            {
                DefaultNavigationController.Push(controller, animated);
                return;
            }

            // Example: with detail A shown, pushing sub-controller B raises A-to-main, then
            // main-to-B. With no detail shown, only the second event is raised.
            if (splitControllerBehavior.DetailController != null)
            {
                RaiseOnNavigate(new OnNavigationEventArgs { FromController = splitControllerBehavior.DetailController, ToController = splitControllerBehavior.MainController });
            }

            splitControllerBehavior.SetDetailPage(controller, animated);
            RaiseOnNavigate(new OnNavigationEventArgs { FromController = splitControllerBehavior.MainController, ToController = controller });
        }

        public override void PushLimitInstances(IController controller, int numberOfAllowedInstancesInStack, bool animated)
        {
            DefaultNavigationController.PushLimitInstances(controller, numberOfAllowedInstancesInStack, animated);
        }

        public override void PushUnique(IController controller, bool animated, bool replaceAnimated)
        {
            DefaultNavigationController.PushUnique(controller, animated, replaceAnimated);
        }

        public override void SetRoot(IController controller, AnimationDirection direction)
        {
            DefaultNavigationController.SetRoot(controller, direction);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the references are dropped; the header and the default controller are not
                // disposed here.
                Header = null;
                DefaultNavigationController = null;
            }
        }
    }
}
