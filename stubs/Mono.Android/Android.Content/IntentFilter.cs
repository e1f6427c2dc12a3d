// Stand-in for Android.Content.IntentFilter: the actions a registered receiver listens for.
using System.Collections.Generic;

namespace Android.Content
{
    public partial class IntentFilter : Java.Lang.Object
    {
        public IntentFilter() { }

        public IntentFilter(string action)
        {
            AddAction(action);
        }

        public List<string> Actions { get; } = new List<string>();

        /// <summary>
        /// Keeps duplicates; Android adds each action only once.
        /// </summary>
        public void AddAction(string action) => Actions.Add(action);

        public bool HasAction(string action) => Actions.Contains(action);
    }
}
