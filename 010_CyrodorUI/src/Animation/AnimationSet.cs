/*
 * Runs a collection of animatables as one group. Start wraps each member's end callback in one
 * that counts down, so the set's own end callback fires when the last member finishes. The set's
 * StartDelay is added to each member's delay when it starts.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Runs its animations together; it ends when the last one ends (cancelled if any was).
    /// Duration is the longest delay plus duration.
    /// </summary>
    public class AnimationSet : Collection<IAnimatable>, IAnimationSet
    {
        /// <summary>
        /// Members with delay 100 and duration 300 and with delay 0 and duration 500 give 500; an
        /// empty set gives 0. The set's own StartDelay is not counted.
        /// </summary>
        public int Duration => this.Select(a => a.StartDelay + a.Duration).DefaultIfEmpty(0).Max();

        int IAnimatable.Duration
        {
            get => Duration;
            set => throw new NotSupportedException("The duration of a set follows its animations");
        }

        public Action<bool> OnAnimationEndAction { get; set; }

        public Action OnAnimationStartAction { get; set; }

        public int StartDelay { get; set; }

        public void Cancel()
        {
            // A copy is iterated, so callbacks that change the collection during the loop do not
            // break it.
            foreach (IAnimatable animation in this.ToArray())
            {
                animation.Cancel();
            }
        }

        public bool IsRunning() => this.Any(a => a.IsRunning());

        public void Start()
        {
            IAnimatable[] animations = this.ToArray();
            int pending = animations.Length;
            bool cancelled = false;
            OnAnimationStartAction?.Invoke();
            // An empty set reports its start and then an uncancelled end straight away.
            if (pending == 0)
            {
                OnAnimationEndAction?.Invoke(false);
                return;
            }
            foreach (IAnimatable animation in animations)
            {
                Action<bool> ownEnd = animation.OnAnimationEndAction;
                animation.StartDelay += StartDelay;
                // The member's earlier callback runs first; with three members, the set ends on
                // the third end, and it counts as cancelled if any of the three reported
                // cancellation.
                animation.OnAnimationEndAction = wasCancelled =>
                {
                    ownEnd?.Invoke(wasCancelled);
                    cancelled |= wasCancelled;
                    if (--pending == 0)
                    {
                        OnAnimationEndAction?.Invoke(cancelled);
                    }
                };
                animation.Start();
            }
        }

        public void Dispose()
        {
            foreach (IAnimatable animation in this.ToArray())
            {
                animation.Dispose();
            }
            Clear();
        }
    }
}
