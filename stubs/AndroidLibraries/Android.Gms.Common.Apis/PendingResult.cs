// Stand-in for Play services PendingResult: a result that arrives later and goes to the callback
// set on it (at once when it has already arrived).
namespace Android.Gms.Common.Apis
{
    public partial class PendingResult : Java.Lang.Object
    {
        readonly object gate = new object();
        Java.Lang.Object result;
        IResultCallback callback;

        public void SetResultCallback(IResultCallback resultCallback)
        {
            lock (gate)
            {
                callback = resultCallback;
                if (result == null)
                    return;
            }
            resultCallback.OnResult(result);
        }

        internal void SetResult(Java.Lang.Object value)
        {
            IResultCallback target;
            lock (gate)
            {
                result = value;
                target = callback;
            }
            target?.OnResult(value);
        }
    }
}
