// Stand-in for Android.Views.ViewPropertyAnimator (the services layer's part): collects target
// values; at the end of the run (an Animator on the looper) it sets them on the view.
using System;
using System.Collections.Generic;
using Android.Animation;

namespace Android.Views
{
    public partial class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        readonly List<Action> targets = new List<Action>();
        Run run = new Run();

        internal ViewPropertyAnimator(View view)
        {
            this.view = view;
        }

        sealed class Run : Animator
        {
            public Action Apply;
            public void SetLength(long duration) => Duration = duration;
            protected override void OnEnd() => Apply?.Invoke();
        }

        public ViewPropertyAnimator Alpha(float value) => Target(() => view.Alpha = value);
        public ViewPropertyAnimator Rotation(float value) => Target(() => view.Rotation = value);
        public ViewPropertyAnimator RotationBy(float value) => Target(() => view.Rotation += value);
        public ViewPropertyAnimator ScaleX(float value) => Target(() => view.ScaleX = value);
        public ViewPropertyAnimator ScaleY(float value) => Target(() => view.ScaleY = value);
        public ViewPropertyAnimator TranslationX(float value) => Target(() => view.TranslationX = value);
        public ViewPropertyAnimator TranslationY(float value) => Target(() => view.TranslationY = value);
        public ViewPropertyAnimator TranslationXBy(float value) => Target(() => view.TranslationX += value);
        public ViewPropertyAnimator TranslationYBy(float value) => Target(() => view.TranslationY += value);

        public ViewPropertyAnimator SetDuration(long duration)
        {
            run.SetLength(duration);
            return this;
        }

        public ViewPropertyAnimator SetStartDelay(long delay)
        {
            run.StartDelay = delay;
            return this;
        }

        public ViewPropertyAnimator SetInterpolator(ITimeInterpolator interpolator)
        {
            run.SetInterpolator(interpolator);
            return this;
        }

        public ViewPropertyAnimator SetListener(Animator.IAnimatorListener listener)
        {
            run.RemoveAllListeners();
            if (listener != null)
                run.AddListener(listener);
            return this;
        }

        /// <summary>
        /// Nothing happens until Start is called; Android starts a ViewPropertyAnimator on its own
        /// at the next frame.
        /// </summary>
        public void Start()
        {
            Action[] apply = targets.ToArray();
            targets.Clear();
            run.Apply = () => { foreach (Action set in apply) set(); };
            run.Start();
        }

        public void Cancel()
        {
            run.Cancel();
        }

        ViewPropertyAnimator Target(Action set)
        {
            targets.Add(set);
            return this;
        }
    }
}
