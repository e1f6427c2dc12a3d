using Android.App;
using Android.Content.Res;
using Android.Runtime;
using Configuration = Android.Content.Res.Configuration;

using Cyrodor.UI.Device;
using Cyrodor.UI.Monitor;
using Cyrodor.UI.Rotation;
using Cyrodor.UI.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Cyrodor.UI.Injection;

namespace Cyrodor.UI.App
{
    /// <summary>
    /// Cyrodor Android Application Base.
    /// </summary>
    [Register("cyrodor/ui/android/api/CyrodorApplication")]
    public abstract class CyrodorApplication : Application, IStoreViewModel
    {
        #region Private Data
        /// <summary>
        /// View models are kept on the application, so they outlive any single activity. Every
        /// access locks this dictionary.
        /// </summary>
        private readonly Dictionary<string, Model> viewModels = new Dictionary<string, Model>();
        /// <summary>
        /// Starts with a no-op handler, so Invoke never sees a null delegate.
        /// </summary>
        private event EventHandler<OnRotationEventArgs> onRotation = (a, b) => { };

        private IActivityMonitor activityMonitor;

        private Orientation currentOrientation;

        #endregion

        #region Events
        /// <summary>
        /// OnRotation Event occurs.
        /// </summary>
        public event EventHandler<OnRotationEventArgs> OnRotation
        {
            // A handler that is already subscribed is not added again. Delegate equality treats
            // the same method on the same target as a duplicate.
            add
            {
                if (!(onRotation.GetInvocationList().Contains<Delegate>(value)))
                {
                    onRotation += value;
                }
            }
            remove
            {
                onRotation -= value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CyrodorApplication"/> class.
        /// </summary>
        /// <param name="javaReference">javaReference is a Handle to a Android Java Object.</param>
        /// <param name="transfer">Determines the System should Dispose the Java peer once the instance is disposed,
        /// or JniHandleOwnership.DoNotTransfer, which indicates that someone else will dispose the Java peer returned.</param>
        protected CyrodorApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference,
            transfer)
        {
        }
        #endregion

        #region Public Methods
        /// <inheritdoc /> 
        public void CheckForBackgroundApplication()
        {
            // SetCurrentActivity must have run first; until then activityMonitor is null.
            activityMonitor.CheckForBackgroundApplication();
        }

        /// <inheritdoc /> 
        public abstract Model CreateViewModel(string key, Type viewModelType);

        /// <summary>
        /// Searches to see if there is a ViewModel with the associated Key
        /// If there is one the ViewModel is returned else null is returned.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <returns>Model.</returns>
        public Model GetViewModel(string key)
        {
            lock (viewModels)
            {
                // A null key returns null instead of throwing.
                if (key != null && viewModels.TryGetValue(key, out Model viewModel))
                {
                    return viewModel;
                }
            }

            return null;
        }

        /// <inheritdoc /> 
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            // Raised only when the orientation differs from the last one seen; other configuration
            // changes do not raise it. The field starts at the enum's zero value, so the first
            // real orientation always raises the event.
            if (currentOrientation != newConfig.Orientation)
            {
                currentOrientation = newConfig.Orientation;
                DeviceConfigWrapper deviceConfig = new DeviceConfigWrapper(Resources);
                onRotation.Invoke(this, new OnRotationEventArgs { DeviceConfig = deviceConfig });
            }

            // The base call comes after the rotation handlers have run.
            base.OnConfigurationChanged(newConfig);
        }

        /// <inheritdoc /> 
        public void RemoveCurrentActivity(Activity activity)
        {
            // Cleared only if this activity is still the current one, so a newer activity that was
            // set in between is kept.
            if (activity == activityMonitor.CurrentActivity)
            {
                activityMonitor.CurrentActivity = null;
            }
        }

        /// <summary>
        /// Remove ViewModel.
        /// </summary>
        /// <param name="key">Key.</param>
        public void RemoveViewModel(string key)
        {
            if (key != null)
            {
                lock (viewModels)
                {
                    viewModels.Remove(key);
                }
            }
        }

        /// <inheritdoc /> 
        public void SetCurrentActivity(Activity activity)
        {
            // Unsubscribes from the previous monitor first, so the handler is not attached twice
            // if the locator returns the same instance.
            if (activityMonitor != null)
            {
                activityMonitor.PropertyChanged -= ActivityMonitorOnPropertyChanged;
            }

            activityMonitor = ServiceLocator.GetService<IActivityMonitor>();
            activityMonitor.PropertyChanged += ActivityMonitorOnPropertyChanged;
            activityMonitor.CurrentActivity = activity;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Called when [enter background].
        /// </summary>
        protected virtual void OnEnterBackground()
        {
        }

        /// <summary>
        /// Called when [enter foreground].
        /// </summary>
        protected virtual void OnEnterForeground()
        {
        }

        /// <summary>
        /// Sets the ViewModel.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="viewModel">View model.</param>
        protected void SetViewModel(string key, Model viewModel)
        {
            if (key != null)
            {
                lock (viewModels)
                {
                    // A null key is ignored. A duplicate key throws ArgumentException from
                    // Dictionary.Add.
                    viewModels.Add(key, viewModel);
                }
            }
        }
        #endregion

        #region Private Methods

        private void ActivityMonitorOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only ApplicationInBackground changes are acted on; other property changes are
            // ignored.
            if (propertyChangedEventArgs.PropertyName == nameof(activityMonitor.ApplicationInBackground))
            {
                if (activityMonitor.ApplicationInBackground)
                {
                    OnEnterBackground();
                }
                else
                {
                    OnEnterForeground();
                }
            }
        }
        #endregion
    }
}
