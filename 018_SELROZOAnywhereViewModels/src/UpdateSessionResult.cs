namespace SELROZO.Anywhere.ViewModels
{
    /// <summary>
    /// The result code the server returns when a shift (session) is started, ended or closed out.
    /// </summary>
    public enum UpdateSessionResult
    {
        Success = 1
    }
}
