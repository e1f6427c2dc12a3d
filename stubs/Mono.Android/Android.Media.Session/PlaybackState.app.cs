// Stand-in for android.media.session.PlaybackState: the state, position, allowed actions, error message
// and custom buttons a session publishes.
using System.Collections.Generic;

namespace Android.Media.Session
{
    public sealed partial class PlaybackState : Java.Lang.Object
    {
        public const long ActionStop = 1L;
        public const long ActionPause = 2L;
        public const long ActionPlay = 4L;
        public const long ActionSkipToNext = 32L;
        public const long ActionPlayPause = 512L;

        public PlaybackStateCode State { get; private set; }
        public long Position { get; private set; }
        public float PlaybackSpeed { get; private set; }
        public long Actions { get; private set; }
        public string ErrorMessage { get; private set; }
        public IList<CustomAction> CustomActions { get; } = new List<CustomAction>();

        public sealed partial class CustomAction : Java.Lang.Object
        {
            internal CustomAction(string action, string name, int icon)
            {
                Action = action;
                Name = name;
                Icon = icon;
            }

            public string Action { get; }
            public string Name { get; }
            public int Icon { get; }
        }

        public sealed partial class Builder : Java.Lang.Object
        {
            readonly PlaybackState state = new PlaybackState();

            public Builder SetActions(long actions) { state.Actions = actions; return this; }
            public Builder SetErrorMessage(string message) { state.ErrorMessage = message; return this; }
            public Builder AddCustomAction(string action, string name, int icon) { state.CustomActions.Add(new CustomAction(action, name, icon)); return this; }

            /// <summary>
            /// No update time is recorded here, whereas Android also stamps the elapsed realtime at
            /// this call.
            /// </summary>
            public Builder SetState(PlaybackStateCode code, long position, float playbackSpeed)
            {
                state.State = code;
                state.Position = position;
                state.PlaybackSpeed = playbackSpeed;
                return this;
            }

            public PlaybackState Build()
            {
                var built = new PlaybackState { State = state.State, Position = state.Position, PlaybackSpeed = state.PlaybackSpeed, Actions = state.Actions, ErrorMessage = state.ErrorMessage };
                foreach (var action in state.CustomActions)
                    built.CustomActions.Add(action);
                return built;
            }
        }
    }
}
