namespace Cyrodor.Audio.ButtonHandler
{
    /// <summary>
    /// Intent action strings shared by notification, widget and headset buttons; the values are
    /// matched as exact strings, so changing one breaks any receiver or pending intent built with
    /// the old text.
    /// </summary>
    public static class PlayerActionConstants
    {
        /// <summary>
        /// The acti on_ ignore
        /// </summary>
        public const string ACTION_IGNORE = "cyrodor.action.IGNORE";

        /// <summary>
        /// The acti on_ indirec t_ clos e_ notificatio n
        /// </summary>
        public const string ACTION_INDIRECT_CLOSE_NOTIFICATION = "cyrodor.action.INDIRECTCLOSENOTIFICATION";

        /// <summary>
        /// The acti on_ next
        /// </summary>
        public const string ACTION_NEXT = "cyrodor.action.NEXT";

        /// <summary>
        /// The acti on_ pause
        /// </summary>
        public const string ACTION_PAUSE = "cyrodor.action.PAUSE";

        /// <summary>
        /// The acti on_ play
        /// </summary>
        public const string ACTION_PLAY = "cyrodor.action.PLAY";

        /// <summary>
        /// The acti on_ previous
        /// </summary>
        public const string ACTION_PREVIOUS = "cyrodor.action.PREVIOUS";

        /// <summary>
        /// The acti o n_ stop_ notificatio n
        /// </summary>
        public const string ACTION_STOP_NOTIFICATION = "cyrodor.action.STOP.notification";

        /// <summary>
        /// The acti o n_ stop_ widget
        /// </summary>
        public const string ACTION_STOP_WIDGET = "cyrodor.action.STOP.widget";

        /// <summary>
        /// The acti on_ tap_ clos e_ notificatio n
        /// </summary>
        public const string ACTION_TAP_CLOSE_NOTIFICATION = "cyrodor.action.TAPCLOSENOTIFICATION";

        /// <summary>
        /// The acti on_ toggl e_ playback
        /// </summary>
        public const string ACTION_TOGGLE_PLAYBACK = "cyrodor.action.TOGGLEPLAYBACK";

        /// <summary>
        /// The acti on_ toggl e_ playbac k_ o r_ skip
        /// </summary>
        public const string ACTION_TOGGLE_PLAYBACK_OR_SKIP = "cyrodor.action.TOGGLEPLAYBACKORSKIP";
    }

}
