/*
 * A ticket list whose totals come from a checkout preview rather than from its own items. Setting
 * Preview caches the subtotal, tax and program fee, and Total sums and rounds them.
 */
using System;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public sealed class WebTicketList : TicketList
    {
        private CheckoutPreview _preview;

        private decimal _subTotal;
        private decimal _tax;
        private decimal _programFee;

        public WebTicketList(CheckoutPreview preview)
            : base(preview)
        {
            Preview = preview;
        }

        public WebTicketList()
        {
        }

        public override CheckoutPreview Preview
        {
            get => _preview;
            // The value must not be null. The parameterless constructor leaves all totals at zero
            // until this is set.
            set
            {
                _preview = value;
                _subTotal = value.SubTotal;
                _tax = value.SalesTax;
                ProgramFee = value.ProgramFee;
            }
        }

        public override decimal SubTotal => _subTotal;

        public override decimal Tax => _tax;

        public decimal ProgramFee
        {
            get => _programFee;
            set => _programFee = value;
        }

        /// <summary>
        /// Rounds half away from zero to two decimal places, e.g. 10.00 + 0.825 + 0 gives 10.83.
        /// </summary>
        public override decimal Total => Math.Round(SubTotal + Tax + ProgramFee, 2, MidpointRounding.AwayFromZero);
    }
}
