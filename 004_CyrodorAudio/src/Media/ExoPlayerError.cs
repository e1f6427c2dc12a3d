/*
 * Internal holder that pairs an audio error type with a message and the URL it concerns.
 */
namespace Cyrodor.Audio.Media
{
    internal class ExoPlayerError
    {
        public AudioErrorType ErrorType
        {
            get;
            set;
        }

        public string Message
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
