/*
 * Lifecycle contract for observable, disposable models: a creation hook, plus pause and resume,
 * each paired with a completion notification.
 */
using System;
using System.ComponentModel;

namespace Cyrodor.UI.ViewModel
{
    public interface IModel : INotifyPropertyChanged, IDisposable
    {
        void OnCreate();
        void Pause();
        void PauseTransitionComplete();
        void Resume();
        void ResumeTransitionComplete();
    }
}
