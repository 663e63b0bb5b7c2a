// Stand-in for the OperationResult package (CSharp.OperationResult, not served here): the factory methods
// that build results (Ok, Ok(value), Error).
namespace OperationResult
{
    public static class Helpers
    {
        public static Status Ok() => new Status(true);

        public static Result<T> Ok<T>(T value) => new Result<T>(true, value);

        /// <summary>
        /// An error that converts to a Status or to a Result of any type.
        /// </summary>
        public static ErrorResult Error() => default;
    }

    /// <summary>
    /// The error returned by Helpers.Error(), before it becomes a Status or a Result.
    /// </summary>
    public readonly struct ErrorResult
    {
    }
}
