using SELROZO.Anywhere.Service.Common.Enums;
using SELROZO.Anywhere.Service.Common.Models;
using System.Collections.Generic;
using System.Linq;

namespace SELROZO.Anywhere.Service.Evaluators
{
    /// <summary>
    /// Designed to pick one Response from a collection of Responses.
    /// Returns the successful response with the highest endpoint type.
    /// </summary>
    public class BaseEvaluator : IResponseEvaluator
    {
        public ResponseContainer Evaluate(IEnumerable<ResponseContainer> responses)
        {
            return responses.Where(p => p.Vote == Vote.Ok).OrderByDescending(p => p.EndpointType)
                .FirstOrDefault();
        }
    }

    /// <summary>
    /// Designed to pick one Response from a collection of Responses.
    /// Returns the successful response with the highest endpoint type.
    /// </summary>
    public class BaseEvaluator<T> : IResponseEvaluator<ResponseContainer<T>>
    {
        public ResponseContainer<T> Evaluate(IEnumerable<ResponseContainer<T>> responses)
        {

            var rc = responses.Where(p => p.Vote == Vote.Ok).OrderByDescending(p => p.EndpointType)
                  .FirstOrDefault();
            return rc != null ? rc : null;
        }
    }
}
