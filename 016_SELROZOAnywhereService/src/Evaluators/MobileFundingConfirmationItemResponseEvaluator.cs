/*
 * Picks the approving Xml or Secondary response among funding confirmation responses. It copies
 * the first confirmation item's authorization code, order key and result onto the transaction
 * whose id equals the response's correlation id. The fields are set and committed inside one write
 * transaction, and any exception is logged and swallowed, so the selected container is returned
 * either way.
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
    public class MobileFundingConfirmationItemResponseEvaluator : IResponseEvaluator<ResponseContainer<IEnumerable<MobileFundingConfirmationItem>>>
    {
        private readonly IYuleLog _logger;

        public MobileFundingConfirmationItemResponseEvaluator()
        {
            _logger = this.GetLogger();
        }

        public ResponseContainer<IEnumerable<MobileFundingConfirmationItem>> Evaluate(IEnumerable<ResponseContainer<IEnumerable<MobileFundingConfirmationItem>>> responses)
        {
            var container = responses?
                .ToArray()?
                .FirstOrDefault(r => (r.EndpointType == EndpointType.Xml
                                    || r.EndpointType == EndpointType.Secondary)
                                    && r.Vote == Vote.Approve);

            // An empty item list yields null here, so a response with no confirmations returns
            // early without touching the database.
            var entity = container?.Entity?.FirstOrDefault();

            if (entity == null)
                return container;

            try
            {
#pragma warning disable CS0612 // Type or member is obsolete
                var db = new DbContext();
#pragma warning restore CS0612 // Type or member is obsolete

                // With no transaction for this correlation id there is nothing to update; the
                // container is still returned.
                var transaction = db.TransactionRepository?.GetById(container.CorrelationId);
                if (transaction == null)
                    return container;

                using (var tran = db.BeginWrite())
                {
                    transaction.AuthCode = entity.AuthorizationCode;
                    transaction.OrderKey = entity.OrderKey;
                    transaction.TransactionResult = entity.Result.ToString();

                    tran.Commit();
                }
            }
            catch (Exception ex)
            {
                // Logging instead of rethrowing means a failed write still hands the approved
                // container back to the caller.
                _logger.Error(() => ex.Message, ex);
            }

            return container;
        }
    }
}
