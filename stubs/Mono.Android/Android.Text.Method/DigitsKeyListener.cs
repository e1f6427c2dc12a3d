// Stand-in for Android.Text.Method.DigitsKeyListener: the characters it accepts.
namespace Android.Text.Method
{
    public partial class DigitsKeyListener : Java.Lang.Object, IKeyListener
    {
        /// <summary>
        /// Only records the accepted characters; nothing here filters input.
        /// </summary>
        private DigitsKeyListener(string accepted) { Accepted = accepted; }
        public string Accepted { get; }
        public static DigitsKeyListener GetInstance(string accepted) => new DigitsKeyListener(accepted);
    }
}
