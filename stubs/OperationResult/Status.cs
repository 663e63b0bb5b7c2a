// Stand-in for the OperationResult package (CSharp.OperationResult, not served here): the outcome of an
// operation with no value, as TaskHelper, BaseViewModel and BasePage return it.
namespace OperationResult
{
    public readonly struct Status
    {
        internal Status(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }

        public bool IsSuccess { get; }

        public bool IsError => !IsSuccess;

        public static implicit operator bool(Status status) => status.IsSuccess;

        public static implicit operator Status(ErrorResult error) => new Status(false);
    }
}
