using System.Net.Http;
using System.Threading;

namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// Calls for requests that declare an error type: the answer comes back as a (response, error) pair,
    /// the response on a success status and the error on any other (401 still throws
    /// <see cref="NotAuthenticatedException"/>). A request that also declares <see cref="IReturn{TResponse}"/>
    /// binds to the instance methods of <see cref="JsonServiceClient"/> instead, which are preferred.
    /// </summary>
    public static class JsonServiceClientExtensions
    {
        public static (TResponse, TError) Post<TResponse, TError>(this JsonServiceClient client, IReturn<TResponse, TError> request, CancellationToken cancellationToken = default)
            => JsonServiceClient.Answer<TResponse, TError>(client.Send(HttpMethod.Post, request, cancellationToken));

        public static (TResponse, TError) Put<TResponse, TError>(this JsonServiceClient client, IReturn<TResponse, TError> request, CancellationToken cancellationToken = default)
            => JsonServiceClient.Answer<TResponse, TError>(client.Send(HttpMethod.Put, request, cancellationToken));
    }
}
