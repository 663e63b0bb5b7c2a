/*
 * Contracts for reducing a set of endpoint responses to one response, untyped or generic.
 */
using SELROZO.Anywhere.Service.Common.Models;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Evaluators
{
    public interface IResponseEvaluator { ResponseContainer Evaluate(IEnumerable<ResponseContainer> responses); }
    public interface IResponseEvaluator<T> { T Evaluate(IEnumerable<T>      responses); }
}
