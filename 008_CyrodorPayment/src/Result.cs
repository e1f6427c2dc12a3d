/*
 * Wraps a value with an optional error message that stays null unless the two-argument constructor
 * supplies it; only subclasses can change either.
 */
namespace Cyrodor.Payment
{
    public class Result<T>
    {
        public string? ErrorMessage { get; protected set; }

        public T Value { get; protected set; }

        public Result(T value)
        {
            Value = value;
        }

        public Result(T value, string errorMessage)
        {
            Value = value;
            ErrorMessage = errorMessage;
        }
    }
}
