/*
 * Declares the contract for a disposable navigation controller that manages a list of IController
 * instances, exposing the whole list through Controllers and the current one through
 * TopController. Header and ViewContainer are settable hosts, and OnNavigate delivers
 * OnNavigationEventArgs to subscribers. Most operations come in pairs: a generic form constrained
 * to reference types that implement IController, and a form that takes a Type or a ready instance.
 * The instance forms carry EditorBrowsable Advanced, so editors may hide them from ordinary
 * completion. Push, Pop, PopToRoot and the PopTo and PopToSafe variants take a bool animation
 * flag, while SetRoot takes an AnimationDirection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Controller
{
    public interface ICyrodorNavigationController : IDisposable
    {
        IList<IController> Controllers { get; }

        IController TopController { get; }

        HeaderElement Header { get; set; }

        IUIElementContainer ViewContainer { get; set; }

        event EventHandler<OnNavigationEventArgs> OnNavigate;

        void Insert<T>(int insertIndexFromTopOfStack) where T : class, IController;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void Insert<T>(T controller, int insertIndexFromTopOfStack) where T : class, IController;

        /// <summary>
        /// Both lookups exist in a Type form and a generic form, and only the generic form is
        /// constrained to IController.
        /// </summary>
        bool IsAlreadyInStack(Type controllerType);

        bool IsAlreadyInStack<T>() where T : class, IController;

        bool NavigateBack();

        void Pop(bool animated);

        bool PopTo<T>(bool animated, bool removeDestinationFromStack) where T : class, IController;

        bool PopTo(Type controllerType, bool animated, bool removeDestinationFromStack);

        bool PopToSafe(Type controllerType, bool animated, bool removeDestinationFromStack);

        bool PopToSafe<T>(bool animated, bool removeDestinationFromStack) where T : class, IController;

        void PopToRoot(bool animated);

        void Push<T>(bool animated) where T : class, IController;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void Push(IController controller, bool animated);

        void PushLimitInstances<T>(int numberOfAllowedInstancesInStack, bool animated) where T : class, IController;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void PushLimitInstances(IController controller, int numberOfAllowedInstancesInStack, bool animated);

        void PushUnique<T>(bool animated, bool replaceAnimated) where T : class, IController;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void PushUnique(IController controller, bool animated, bool replaceAnimated);

        void SetRoot<T>(AnimationDirection direction) where T : class, IController;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void SetRoot(IController controller, AnimationDirection direction);
    }
}
