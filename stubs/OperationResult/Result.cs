// Stand-in for the OperationResult package (CSharp.OperationResult, not served here): the outcome of an
// operation that gives a value when it succeeds.
namespace OperationResult
{
    public readonly struct Result<T>
    {
        private readonly T _value;

        internal Result(bool isSuccess, T value)
        {
            IsSuccess = isSuccess;
            _value = value;
        }

        public bool IsSuccess { get; }

        public bool IsError => !IsSuccess;

        /// <summary>
        /// The value of a successful result; an error result has none.
        /// </summary>
        public T Value => IsSuccess ? _value : throw new InvalidOperationException("An error result has no value.");

        public static implicit operator bool(Result<T> result) => result.IsSuccess;

        public static implicit operator Result<T>(ErrorResult error) => new Result<T>(false, default);
    }
}
