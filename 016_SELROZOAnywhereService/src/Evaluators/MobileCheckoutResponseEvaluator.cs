/*
 * Picks the approving Xml or Secondary response among mobile checkout responses. It stamps that
 * response's first item's authorization code, order key and result onto the stored transaction
 * with the same correlation id. Database failures are only logged, so callers get the chosen
 * container whether or not the record was updated.
 */
using SELROZO.Anywhere.Common.Extensions;
using SELROZO.Anywhere.DataService;
using SELROZO.Anywhere.DataService.Models;
using SELROZO.Anywhere.Service.Common.Enums;
using SELROZO.Anywhere.Service.Common.Models;
using System.Collections.Generic;
using System.Linq;
using System;
using Dravilio.Logging.Common.Interfaces;

namespace SELROZO.Anywhere.Service.Evaluators
{
    public class MobileCheckoutResponseEvaluator : IResponseEvaluator<ResponseContainer<MobileCheckout>>
    {
        private readonly IYuleLog _logger;

        public MobileCheckoutResponseEvaluator()
        {
            _logger = this.GetLogger();
        }

        public ResponseContainer<MobileCheckout> Evaluate(IEnumerable<ResponseContainer<MobileCheckout>> responses)
        {
            // Order matters: with [Primary/Approve, Xml/Reject, Secondary/Approve] the third is
            // chosen; the result is null if none match or responses is null.
            var container = responses?
                .ToArray()?
                .FirstOrDefault(r => (r.EndpointType == EndpointType.Xml
                                    || r.EndpointType == EndpointType.Secondary)
                                    && r.Vote == Vote.Approve);

            var entity = container?.Entity;
            // Covers both no approving response and an approved response without an entity;
            // nothing is written in either case.
            if (entity == null)
                return container;

            try
            {
                var db = new DbContext();

                var transaction = db.TransactionRepository?.GetById(container.CorrelationId);
                if (transaction == null)
                    return container;

                // Only the first item is recorded; a null or empty Items list leaves the
                // transaction untouched.
                var item = entity.Items?.FirstOrDefault();
                if (item == null)
                    return container;

                using (var tran = db.BeginWrite())
                {
                    transaction.AuthCode = item.AuthorizationCode;
                    transaction.OrderKey = item.OrderKey;
                    transaction.TransactionResult = item.Result.ToString();

                    tran.Commit();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(() => ex.Message, ex);
            }

            return container;
        }
    }
}
