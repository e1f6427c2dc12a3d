/*
 * Describes one item to play by its id, URL, file extension, item type and a time offset; every
 * property is a plain settable value with no checks.
 */
using Cyrodor.UI.Logging;
using System;

namespace Cyrodor.Audio.Media
{
    public class PlayableItem
    {
        public string FileExtension
        {
            get;
            set;
        }

        public string Id
        {
            get;
            set;
        }

        public TimeSpan Offset
        {
            get;
            set;
        }

        public PlayableItemType PlayableItemType
        {
            get;
            set;
        }

        public string Url
        {
            get;
            set;
        }
    }
}
