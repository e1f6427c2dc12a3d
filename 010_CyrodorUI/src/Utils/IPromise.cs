/*
 * An untyped promise: fulfill or fail it with object data, cancel it, or check whether it is
 * resolved.
 */
namespace Cyrodor.UI.Utils
{
    public interface IPromise
    {
        void Cancel();
        void Fail(object data);
        void Fulfill(object data);
        bool IsResolved();
    }
}
