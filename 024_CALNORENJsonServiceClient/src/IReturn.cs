namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// Marks a request whose answer is deserialized into <typeparamref name="TResponse"/>.
    /// A non-success status throws <see cref="JsonServiceException"/>.
    /// </summary>
    public interface IReturn<TResponse>
    {
    }

    /// <summary>
    /// Marks a request whose answer is <typeparamref name="TResponse"/> on success and
    /// <typeparamref name="TError"/> on a non-success status; the client returns both as a pair.
    /// </summary>
    public interface IReturn<TResponse, TError>
    {
    }
}
