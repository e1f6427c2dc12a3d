// Stand-in for Android.Text.InputFilterLengthFilter.
namespace Android.Text
{
    public partial class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        /// <summary>
        /// Only records Max; nothing here limits the input length.
        /// </summary>
        public InputFilterLengthFilter(int max) { Max = max; }
        public int Max { get; }
    }
}
