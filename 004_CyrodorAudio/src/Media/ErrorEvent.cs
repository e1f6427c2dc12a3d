/*
 * Carries the details of a playback error as settable properties: the item involved, the position
 * reached, a message and the error type.
 */
using System;

namespace Cyrodor.Audio.Media
{
    public class ErrorEvent
    {
        public TimeSpan CurrentPosition
        {
            get;
            set;
        }

        public PlayableItem Item
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public AudioErrorType Type
        {
            get;
            set;
        }
    }
}
