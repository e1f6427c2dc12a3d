using System.ComponentModel;

namespace Cyrodor.UI.ViewModel
{
    /// <summary>
    /// Base of the view models: the property-change event and empty lifecycle hooks.
    /// </summary>
    public abstract class Model : IModel
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnCreate() { }

        public virtual void Pause() { }

        public virtual void PauseTransitionComplete() { }

        public virtual void Resume() { }

        public virtual void ResumeTransitionComplete() { }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) { }
    }
}
