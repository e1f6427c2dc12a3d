/*
 * A base for navigation controllers that keep a stack of IController instances. The generic Push,
 * Insert, PushUnique, PushLimitInstances and SetRoot helpers get a controller of type T from the
 * static ServiceLocator and pass it to the abstract overload of the same name. The abstract
 * overloads do the actual stack work. Subclasses report each navigation through RaiseOnNavigate.
 * That method stamps the arguments with a display time from the injected IDisplayTimeKeeper before
 * subscribers of OnNavigate run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Controller
{
    public abstract class BaseNavigationController : ICyrodorNavigationController
    {
        private readonly IDisplayTimeKeeper displayTimeKeeper;

        protected BaseNavigationController(IDisplayTimeKeeper displayTimeKeeper)
        {
            this.displayTimeKeeper = displayTimeKeeper ?? throw new ArgumentNullException(nameof(displayTimeKeeper));
        }

        /// <summary>
        /// The add accessor adds a handler only if an equal delegate is not already in the
        /// invocation list, so subscribing the same method on the same target twice still gives one
        /// call per navigation. The remove accessor uses plain delegate removal, which does nothing
        /// for a handler that was never added.
        /// </summary>
        public event EventHandler<OnNavigationEventArgs> OnNavigate
        {
            add
            {
                if (!onNavigate.GetInvocationList().Contains(value))
                {
                    onNavigate += value;
                }
            }
            remove { onNavigate -= value; }
        }

        public abstract IList<IController> Controllers { get; }
        public abstract IController TopController { get; }
        public abstract HeaderElement Header { get; set; }
        public abstract IUIElementContainer ViewContainer { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each generic helper asks ServiceLocator for a T and forwards it to the abstract
        /// overload. Whether each call gets a new or a shared controller depends on how T is
        /// registered in the locator.
        /// </summary>
        public void Insert<T>(int insertIndexFromTopOfStack) where T : class, IController
        {
            var controller = CreateControllerInstance<T>();
            Insert(controller, insertIndexFromTopOfStack);
        }

        public bool IsAlreadyInStack<T>() where T : class, IController
        {
            return IsAlreadyInStack(typeof(T));
        }

        public bool PopTo<T>(bool animated, bool removeDestinationFromStack) where T : class, IController
        {
            return PopTo(typeof(T), animated, removeDestinationFromStack);
        }

        public bool PopToSafe<T>(bool animated, bool removeDestinationFromStack) where T : class, IController
        {
            return PopToSafe(typeof(T), animated, removeDestinationFromStack);
        }

        public void Push<T>(bool animated) where T : class, IController
        {
            var controller = CreateControllerInstance<T>();
            Push(controller, animated);
        }

        public void PushLimitInstances<T>(int numberOfAllowedInstancesInStack, bool animated) where T : class, IController
        {
            var controller = CreateControllerInstance<T>();
            PushLimitInstances(controller, numberOfAllowedInstancesInStack, animated);
        }

        public void PushUnique<T>(bool animated, bool replaceAnimated) where T : class, IController
        {
            var controller = CreateControllerInstance<T>();
            PushUnique(controller, animated, replaceAnimated);
        }

        public void SetRoot<T>(AnimationDirection direction) where T : class, IController
        {
            var controller = CreateControllerInstance<T>();
            SetRoot(controller, direction);
        }

        public abstract void Insert<T>(T controller, int insertIndexFromTopOfStack) where T : class, IController;
        public abstract bool IsAlreadyInStack(Type controllerType);
        public abstract bool NavigateBack();
        public abstract void Pop(bool animated);
        public abstract bool PopTo(Type controllerType, bool animated, bool removeDestinationFromStack);
        public abstract void PopToRoot(bool animated);
        public abstract void Push(IController controller, bool animated);
        public abstract void PushLimitInstances(IController controller, int numberOfAllowedInstancesInStack, bool animated);
        public abstract void PushUnique(IController controller, bool animated, bool replaceAnimated);
        public abstract void SetRoot(IController controller, AnimationDirection direction);

        /// <summary>
        /// Checks membership first, so PopTo runs only when a controller of that type is in the
        /// stack. It returns true whenever the check passes, whatever PopTo itself returns. When
        /// the type is absent it returns false and does not navigate.
        /// </summary>
        public bool PopToSafe(Type controllerType, bool animated, bool removeDestinationFromStack)
        {
            if (IsAlreadyInStack(controllerType))
            {
                PopTo(controllerType, animated, removeDestinationFromStack);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts as a no-op delegate so GetInvocationList in the add accessor and the call in
        /// RaiseOnNavigate never meet a null field. Outside code holds no reference to this lambda,
        /// so removing subscribers never takes it out.
        /// </summary>
        private EventHandler<OnNavigationEventArgs> onNavigate = (a, b) => { };

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Every generic navigation helper goes through here, so those calls depend on T being
        /// resolvable from the static ServiceLocator.
        /// </summary>
        protected T CreateControllerInstance<T>() where T : class, IController
        {
            return ServiceLocator.GetService<T>();
        }

        /// <summary>
        /// The order matters. Update runs before DisplayTime is read, so the value copied into
        /// FromControllerDisplayTime is current when handlers see it. Reset runs only after all
        /// handlers have returned, so they cannot observe the reset value.
        /// </summary>
        protected void RaiseOnNavigate(OnNavigationEventArgs args)
        {
            displayTimeKeeper.Update();

            args.FromControllerDisplayTime = displayTimeKeeper.DisplayTime;
            onNavigate(this, args);
            displayTimeKeeper.Reset();
        }
    }
}
