/*
 * Mutable state passed from handler to handler through Mediator.TransitionTo. Each payment handler
 * reads its payment from here in DoWork, creating it if absent, and writes it back before moving
 * on. Only TicketList is fixed at construction.
 */
using System.Collections.Generic;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Models;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class CheckoutState
    {
        public CheckoutState(ITicketList<TicketListItem> ticketList)
        {
            TicketList = ticketList;
        }

        public int OrderCount { get; set; }

        public AcceptedPaymentMethods AcceptedPaymentMethods { get; set; }

        public ITicketList<TicketListItem> TicketList { get; }

        public ITicketList<TicketListItem> TicketListCopy { get; set; }

        public int NextStep { get; set; }

        public int CurrentStep { get; set; }

        public decimal Amount { get; set; }

        public decimal Remaining { get; set; }

        public decimal Change { get; set; }

        public byte[] SignatureBytes { get; set; }

        /// <summary>
        /// This and the two payments below stay null until the matching handler's DoWork creates
        /// one.
        /// </summary>
        public CreditCardPayment CreditCardPayment { get; set; }

        public CashPayment CashPayment { get; set; }
        
        public CheckPayment CheckPayment { get; set; }

        /// <summary>
        /// Starts as an empty list, so it is not null unless a caller replaces it.
        /// </summary>
        public IList<ApplicationIdentifier> ApplicationIdentifiers { get; set; } = new List<ApplicationIdentifier>();

        public ApplicationIdentifier SelectedIdentifier { get; set; }

        /// <summary>
        /// Defaults to AllModes until something narrows it.
        /// </summary>
        public CheckCardMode CardMode { get; set; } = CheckCardMode.AllModes;

        /// <summary>
        /// A list of pairs rather than a dictionary, so the same key can appear more than once.
        /// </summary>
        public IList<KeyValuePair<string, PaymentResult>> PaymentResults { get; set; } = new List<KeyValuePair<string, PaymentResult>>();

        public CheckoutError Error { get; set; }

        public SwipeData SwipeData { get; set; }
        public EmvData EmvData { get; set; }
        
        public CartType CartType { get; set; }

        public WebCheckout WebCheckout { get; set; }
    }
}
