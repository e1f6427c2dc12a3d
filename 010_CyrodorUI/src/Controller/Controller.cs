/*
 * Base for a screen that pairs a model with a view holder, drives them through a state-checked
 * lifecycle and passes each lifecycle step on to attached behaviours. CreateView builds the view,
 * behaviours and bindings in a fixed order. Resume, Pause and their transition-complete calls then
 * move State through Resumed, ResumeTransitionCompleted, Paused and PauseTransitionCompleted,
 * ignoring calls that arrive in the wrong state. Dispose pauses first, then tears down behaviours,
 * view, binding and the instance holder once.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Widget;
using Cyrodor.UI.Behavior;
using Cyrodor.UI.Device;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.ViewModel;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Controller
{
    public abstract class Controller<TModel, TViewHolder> : IController
        where TModel : class, IModel
        where TViewHolder : class, IViewHolder
    {
        private readonly List<IBehavior> behaviours = new List<IBehavior>();
        private readonly Binding viewBinding = new Binding();
        /// <summary>
        /// One-shot guard: the first accepted back press pops, and later presses on this instance
        /// return false.
        /// </summary>
        private bool backEnabled = true;

        protected Controller(TModel model, TViewHolder viewHolder)
        {
            // Model and view holder are passed through the instance holder, which is disposed
            // together with the controller in Dispose(true).
            Model = InstanceHolder.Hold(model);
            ViewHolder = InstanceHolder.Hold(viewHolder);
        }

        protected InstanceHolder InstanceHolder { get; } = new InstanceHolder();
        protected TViewHolder ViewHolder { get; }

        protected TModel Model { get; private set; }

        public virtual string Title => null;

        public Cyrodor.UI.Widget.HeaderComponents HeaderComponents { get; protected set; }

        public bool IsRotating { get; set; }

        public ICyrodorNavigationController NavigationController { get; set; }

        public string PageID { get; set; }

        public ControllerState State { get; private set; }

        public IUIElement View { get; set; }

        /// <summary>
        /// Requires NavigationController to be set, and returns true only when it asked the
        /// navigation controller to pop.
        /// </summary>
        public virtual bool OnBackPressed()
        {
                if (backEnabled)
                {
                    NavigationController.Pop(true);
                    backEnabled = false;
                    return true;
                }
                return false;
        }

        public void AddBehaviour(IBehavior behavior)
        {
            // Duplicate adds are ignored, so each behaviour receives each lifecycle call once.
            if (!behaviours.Contains(behavior))
            {
                behaviours.Add(behavior);
            }
        }

        public void CreateView()
        {
            // Starts in PauseTransitionCompleted so that the first Resume is accepted.
            State = ControllerState.PauseTransitionCompleted;
            Model.OnCreate();
            // The view and header components exist before OnCreateBehaviour, so subclasses can
            // attach behaviours that use them. Behaviours are then created, the view is set up,
            // and controller bindings are registered before behaviour bindings.
            OnCreateView();
            OnCreateBehaviour();
            foreach (var behavior in behaviours)
            {
                behavior.OnCreate();
            }
            SetupView();
            DoBinding(viewBinding);
            foreach (var behavior in behaviours)
            {
                behavior.DoBinding(viewBinding);
            }
        }

        public void Dispose()
        {
            try
            {
                // Pause runs first so that a live controller notifies its model and behaviours
                // before teardown, and any exception it throws is swallowed.
                Pause();
            }
            catch
            {
                // Do not fail to dispose if pause fails to operate
            }
            if (State != ControllerState.Disposed)
            {
                // State is marked Disposed before teardown, so a second Dispose call only retries
                // Pause, which does nothing in that state.
                State = ControllerState.Disposed;
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        public void Hide()
        {
            // The view is hidden before Pause, so it is gone even when the current state makes
            // Pause a no-op.
            View.Visibility = Property.Interface.Visibility.Gone;
            Pause();
        }

        public void Pause()
        {
            // Example: a Resume followed by Pause moves Resumed to Paused, and a second Pause is
            // ignored.
            if ((State == ControllerState.ResumeTransitionCompleted) || (State == ControllerState.Resumed))
            {
                State = ControllerState.Paused;
                OnPause();
            }
        }

        public void PauseTransitionComplete()
        {
            if (State == ControllerState.Paused)
            {
                State = ControllerState.PauseTransitionCompleted;
                OnPauseTransitionCompleted();
            }
        }

        public void RemoveBehaviour(IBehavior behavior)
        {
            behaviours.Remove(behavior);
        }

        public void Resume()
        {
            if ((State == ControllerState.PauseTransitionCompleted) || (State == ControllerState.Paused))
            {
                State = ControllerState.Resumed;
                OnResume();
            }
        }

        public void ResumeTransitionComplete()
        {
            if (State == ControllerState.Resumed)
            {
                State = ControllerState.ResumeTransitionCompleted;
                OnResumeTransitionCompleted();
            }
        }

        public void SetBindingSource(INotifyPropertyChanged source)
        {
            if (!Equals(viewBinding.BindingSource, source))
            {
                viewBinding.BindingSource = source;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var behavior in behaviours)
                {
                    behavior.Dispose();
                }

                View?.Dispose();
                View = null;

                viewBinding.Dispose();
                InstanceHolder.Dispose();
                behaviours.Clear();
            }
        }

        protected abstract void DoBinding(Binding bindingView);

        protected virtual void OnConfigChanged(DeviceConfig newConfig)
        {
        }

        protected virtual void OnCreateBehaviour()
        {
        }

        protected virtual void OnCreateHeaderComponents()
        {
        }

        protected virtual void OnCreateView()
        {
            View = ViewHolder.CreateView();
            CreateHeaderComponents();
        }

        protected virtual void OnPause()
        {
            Model?.Pause();
            foreach (var behavior in behaviours)
            {
                behavior.Pause();
            }
        }

        protected virtual void OnPauseTransitionCompleted()
        {
            foreach (var behavior in behaviours)
            {
                behavior.PauseTransitionComplete();
            }
            Model?.PauseTransitionComplete();
        }

        protected virtual void OnResume()
        {
            foreach (var behavior in behaviours)
            {
                behavior.Resume();
            }
            // Behaviours resume first. The model then resumes and becomes the binding source, and
            // SetBindingSource skips the assignment when it is already the source.
            if (Model != null)
            {
                Model.Resume();
                SetBindingSource(Model);
            }
        }

        protected virtual void OnResumeTransitionCompleted()
        {
            foreach (var behavior in behaviours)
            {
                behavior.ResumeTransitionComplete();
            }
            Model?.ResumeTransitionComplete();
        }

        protected abstract void SetupView();

        private void CreateHeaderComponents()
        {
            // Defaults the title from Title and puts a back button on the left.
            // OnCreateHeaderComponents runs afterwards, so overrides can replace these.
            HeaderComponents = new Widget.HeaderComponents()
            {
                Title = Title,
                LeftNavigationItem = Widget.HeaderElement.BackButton
            };
            OnCreateHeaderComponents();
        }
    }
}
