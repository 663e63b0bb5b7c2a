/*
 * Wraps one endpoint's response with its endpoint type, vote, aggregatable data, exception and
 * correlation id; generic subclasses add a typed entity and then a typed error.
 */
using System;
using SELROZO.Anywhere.Service.Common.Enums;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class ResponseContainer
    {
        public EndpointType EndpointType { get; set; }
        public Vote Vote { get; set; }
        public AggregatableResponse AggregatableResponse { get; set; }
        public Exception Exception { get; set; }
        public string CorrelationId { get; set; }
    }

    public class ResponseContainer<T> : ResponseContainer
    {
        /// <summary>
        /// The entity must be passed at construction; the setter still allows replacing it later.
        /// </summary>
        public ResponseContainer(T entity)
        {
            Entity = entity;
        }
        public T Entity { get; set; }
    }

    public class ResponseContainer<T, TError> : ResponseContainer<T>
    {
        public ResponseContainer(T entity) : base(entity)
        {
        }

        public TError Error { get; set; }
    }
}
