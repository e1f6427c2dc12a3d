namespace Wellelor.Android
{
    public class AndroidNotifications
    {
        /// <summary>
        /// Channel ids must stay the same across releases, or the system treats them as new
        /// channels.
        /// </summary>
        public class Channels
        {
            public const string MUSIC = "cyrodorMusic";
        }

        /// <summary>
        /// Notification ids passed to the system; each value identifies one live notification, and
        /// posting again with the same id replaces it.
        /// </summary>
        public enum Ids 
        {
            //don't use 0. It's not nice for this purpose
            Player = 1
        }
    }
}
