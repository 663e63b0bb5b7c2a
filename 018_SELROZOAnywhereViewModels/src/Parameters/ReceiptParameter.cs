/*
 * Bundles payment info, funding confirmation items and a CCKey string as an IParameter whose Key
 * is always the constant "ReceiptParameter". The items default to an empty list, so they can be
 * enumerated without a null check.
 */
using SELROZO.Anywhere.Core.Interfaces;
using System.Collections.Generic;
using CALNOREN.Payments.Printers.Common.Models;

namespace SELROZO.Anywhere.ViewModels.Parameters
{
    public class ReceiptParameter: IParameter
    {
        public const string ParameterKey = "ReceiptParameter";
        public PaymentInfo PaymentInfo { get; set; }
        public IEnumerable<SELROZO.Anywhere.Models.FundingConfirmationItem> FundingConfirmationItems { get; set; } = new List<SELROZO.Anywhere.Models.FundingConfirmationItem>();
        public string CCKey { get; set; }
        public string Key => ParameterKey;
    }
}
