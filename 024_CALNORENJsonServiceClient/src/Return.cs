using Newtonsoft.Json;

namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// Base of requests that can ask for their cached answer to be dropped.
    /// </summary>
    internal interface IInvalidatable
    {
        bool Invalidate { get; }
    }

    public abstract class Return<TResponse> : IReturn<TResponse>, IInvalidatable
    {
        /// <summary>
        /// When set, the cached answer of this request is dropped and fetched again.
        /// </summary>
        [JsonIgnore]
        public bool Invalidate { get; set; }
    }

    public abstract class Return<TResponse, TError> : IReturn<TResponse, TError>, IInvalidatable
    {
        /// <summary>
        /// When set, the cached answer of this request is dropped and fetched again.
        /// </summary>
        [JsonIgnore]
        public bool Invalidate { get; set; }
    }
}
