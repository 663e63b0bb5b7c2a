/*
 * Fans a checkout request out to every registered endpoint at once, gathers each endpoint's
 * response container, and reduces them to one result plus a failure summary. Each public Checkout
 * overload fixes a correlation id and hands RunInParallel a delegate that calls the matching
 * Checkout on one endpoint. RunInParallel starts one task per endpoint through WrapInTask, waits,
 * asks the resolved response evaluator to pick the best container, and maps exceptions to a
 * FailureType. The endpoint list is read from the shared EndpointRegistrar singleton at call time.
 */
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.DataService;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Enums;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.Evaluators;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dravilio.Logging.Common.Interfaces;

namespace SELROZO.Anywhere.Service
{
    public class EndpointAggregator
    {
        private readonly IIoCProvider _ioCProvider;
        /// <summary>
        /// Resolved once for the class from the global container, with this type passed as the
        /// named "type" argument.
        /// </summary>
        private static readonly IYuleLog Logger = TinyIoC.TinyIoCContainer.Current.Resolve<IYuleLog>(new TinyIoC.NamedParameterOverloads() { { "type", typeof(EndpointAggregator) } });

        public EndpointAggregator(IIoCProvider ioCProvider)
        {
            _ioCProvider = ioCProvider;
        }

        public Tuple<MobileCheckout, AggregatableResponse> Checkout(MobilePaymentDetails mobilePaymentDetails, string cartId, string correlationId = null, string location = null, string promoCodeId = null, string shiftKey = null)
        {
            // A caller-supplied correlation id is kept and only null makes a new one, so a single
            // id tags the request on every endpoint.
            if (correlationId == null)
            {
                correlationId = UniqueIdentifierFactory.Instance.Generate();
            }

            return RunInParallel(current => current.Checkout(mobilePaymentDetails, correlationId, cartId, location, promoCodeId, shiftKey), true);
        }

        public Tuple<MobileCheckout, AggregatableResponse> Checkout(ITicketList<TicketListItem> ticketList, MobilePaymentDetails mobilePaymentDetails, string correlationId = null, string location = null, string promoCodeId = null, string shiftKey = null)
        {
            if (correlationId == null)
            {
                correlationId = UniqueIdentifierFactory.Instance.Generate();
            }

            return RunInParallel(current => current.Checkout(ticketList, mobilePaymentDetails, correlationId, location, promoCodeId, shiftKey), true);
        }

        public Tuple<MobileCheckout, AggregatableResponse> Checkout(Dictionary<string, decimal> invoicePayments, IEnumerable<MobileStoreItem> productPayments, Dictionary<string, decimal> mealPayments, MobilePaymentDetails mobilePaymentDetails, string location = null, string promoCodeId = null, string shiftKey = null, string cartId = null)
        {
            // This overload takes no correlation id and always generates a fresh one.
            var correlationId = UniqueIdentifierFactory.Instance.Generate();
            return RunInParallel(current => current.Checkout(invoicePayments, productPayments, mealPayments, correlationId, mobilePaymentDetails, location, promoCodeId, shiftKey, cartId), true);
        }

        /// <summary>
        /// With waitAll false it returns once the first task finishes if some result by then voted
        /// For, leaving the other tasks running; otherwise it waits for every task.
        /// </summary>
        private Tuple<T, AggregatableResponse> RunInParallel<T>(Func<IEndpoint, ResponseContainer<T>> func, bool waitAll)
        {
            var results = new ConcurrentBag<ResponseContainer<T>>();
            var tasks = new List<Task>();
            var finalResponse = new AggregatableResponse();

            foreach (var endpoint in EndpointRegistrar.Instance.Endpoints)
            {
                var currentEndpoint = endpoint;
                tasks.Add(WrapInTask(func, currentEndpoint, results));
            }

            if (!waitAll)
            {
                Task.WaitAny(tasks.ToArray());
                if (!results.ToArray().Any(t => t.Vote == Vote.For))
                {
                    Task.WaitAll(tasks.ToArray());
                }
            }
            else
            {
                Task.WaitAll(tasks.ToArray());
            }

            // The evaluator is looked up from the IoC provider on each call and chooses among all
            // gathered containers; a null choice is handled below.
            var bestResponse = _ioCProvider.GetSingleton<IResponseEvaluator<ResponseContainer<T>>>().Evaluate(results.ToArray());

            // An authentication failure on any endpoint wins over every other outcome, even when
            // the evaluator found a usable response.
            if (results.Any(r => r.Exception is CALNOREN.JsonService.Client.NotAuthenticatedException))
            {
                finalResponse.FailureType = FailureType.NotAuthenticated;
            }
            else if (bestResponse == null)
            {
                // When no response was chosen, failure is classed from all results: communication
                // or timeout errors first, then service errors whose messages are joined with ";",
                // so two failures give "a;b". If no result carries an exception, FailureType is
                // left at its default.
                if (results.Any(r => r.Exception != null))
                {
                    if (results.Any(r => r.Exception is CALNOREN.JsonService.Client.CommunicationFailureException || r.Exception is TimeoutException))
                    {
                        finalResponse.FailureType = FailureType.CommunicationFailure;
                    }
                    else if (results.Any(r => r.Exception is CALNOREN.JsonService.Client.JsonServiceException))
                    {
                        finalResponse.FailureType = FailureType.GenericError;
                        finalResponse.FailureMessage = string.Join(";", results.Where(r => r.Exception is CALNOREN.JsonService.Client.JsonServiceException).Select(x => x.Exception.Message).ToArray());
                    }
                    else
                    {
                        finalResponse.FailureType = FailureType.GenericError;
                    }
                }
            }
            else
            {
                // With a chosen response only its own exception counts, classed in the same order;
                // a chosen response without an exception leaves the failure fields unset.
                if (bestResponse.Exception != null)
                {
                    if (bestResponse.Exception is CALNOREN.JsonService.Client.CommunicationFailureException || bestResponse.Exception is TimeoutException)
                    {
                        finalResponse.FailureType = FailureType.CommunicationFailure;
                    }
                    else if (bestResponse.Exception is CALNOREN.JsonService.Client.JsonServiceException)
                    {
                        finalResponse.FailureType = FailureType.GenericError;
                        finalResponse.FailureMessage = bestResponse.Exception.Message;
                    }
                    else
                    {
                        finalResponse.FailureType = FailureType.GenericError;
                    }
                }
            }

            return Tuple.Create(bestResponse != null ? bestResponse.Entity : default(T), finalResponse);
        }

        private static Task WrapInTask<T>(Func<IEndpoint, ResponseContainer<T>> func, IEndpoint current, ConcurrentBag<ResponseContainer<T>> results)
        {
            return Task.Run(() =>
            {
                // Starts as an Against vote with a default entity so that an endpoint that throws
                // still yields a container carrying the exception.
                ResponseContainer<T> result = new ResponseContainer<T>(default(T)) { Vote = Vote.Against };
                try
                {
                    result = func(current);
                }
                catch (Exception ex)
                {
                    Logger.Error(() => ex.Message, ex);
                    result.Exception = ex;
                }
                finally
                {
                    // Adding in finally means every task puts exactly one entry into the bag,
                    // whether the call succeeded or threw.
                    results.Add(result);
                }
            });
        }
    }
}
