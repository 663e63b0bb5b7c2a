/*
 * Represents a payment with its order references, payment method, amounts and line items. It turns
 * the raw payment method code and account number into display text and icon flags. Stored dates
 * are read back in the device's local time zone, and the date text properties fall back to "(No
 * Date)" when a date is missing. Total is worked out from SubTotal plus Tax on each read.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Models
{
    using System;
    using SELROZO.Anywhere.Core;

    public class Transaction : BindableBase
    {
        /// <summary>
        /// These backing fields keep each offset as it was set; the getters convert to local time
        /// only when read.
        /// </summary>
        private DateTimeOffset _date;
        private DateTimeOffset? _processedDate;
        private DateTimeOffset? _lastAttemptedDate;
        public string Id { get; set; }

        public string MerchantReferenceNumber { get; set; }

        public string OrderKey { get; set; }

        public string OrderGroupId { get; set; }

        public string OrderId { get; set; }

        public DateTimeOffset Date
        {
            // LocalDateTime drops the offset, and the resulting DateTime converts back to a
            // DateTimeOffset using the local zone's offset.
            get => _date.LocalDateTime;
            set => SetProperty(ref _date, value);
        }

        public string AccountNumber { get; set; }

        public string CheckNumber { get; set; }

        public string Confirmation { get; set; }

        public string PaymentMethod { get; set; }

        public string AuthCode { get; set; }

        public string GatewayTxnId { get; set; }

        public DateTimeOffset? ProcessedDate
        {
            get => _processedDate?.LocalDateTime;
            set => SetProperty(ref _processedDate, value);
        }

        public DateTimeOffset? LastAttemptedDate
        {
            get => _lastAttemptedDate?.LocalDateTime;
            set => SetProperty(ref _lastAttemptedDate, value);
        }

        /// <summary>
        /// Uses the culture's short date and short time pattern ("g"); an unset date shows "(No
        /// Date)".
        /// </summary>
        public string LastAttemptedDateText => !LastAttemptedDate.HasValue ? "(No Date)" : $"{LastAttemptedDate.Value.ToLocalTime():g}";

        public string ProcessedDateText => !ProcessedDate.HasValue ? "(No Date)" : $"{ProcessedDate.Value.ToLocalTime():g}";

        /// <summary>
        /// Copies the local date parts, truncated to the minute, with a zero offset, so local
        /// 14:37:52 becomes 14:37:00 +00:00; the wall-clock time is kept, not the instant.
        /// </summary>
        public DateTimeOffset TimeCreated => new DateTimeOffset(Date.LocalDateTime.Year, Date.LocalDateTime.Month, Date.LocalDateTime.Day, Date.LocalDateTime.Hour, Date.LocalDateTime.Minute, 0, new TimeSpan());

        public decimal SubTotal { get; set; }

        public decimal Tax { get; set; }

        public decimal Total => SubTotal + Tax;
        public FundingResult TransactionResult { get; set; }
        public List<TransactionItem> TransactionItems { get; set; } = new List<TransactionItem>();
        public string VoidAuthCode { get; set; }
        public string VoidCorrelationId { get; set; }

        public bool IsCashPaymentIconVisible
        {
            get
            {
                // The comparison is ordinal and case-sensitive, so only the lowercase code "cash"
                // matches.
                if (!string.IsNullOrEmpty(PaymentMethod)
                    && PaymentMethod.Equals("cash"))
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsCheckPaymentIconVisible
        {
            get
            {
                if (!string.IsNullOrEmpty(PaymentMethod)
                    && PaymentMethod.Equals("check"))
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsCreditCardPaymentIconVisible
        {
            get
            {
                // Only these four lowercase card codes count as a credit card; a null
                // PaymentMethod falls through to default.
                switch (PaymentMethod)
                {
                    case "visa":
                    case "mastercard":
                    case "discover":
                    case "amex":
                        return true;
                    default:
                        return false;
                }
            }
        }

        public string PaymentMethodText
        {
            get
            {
                // Card and check text show at most the last four characters of AccountNumber. Visa
                // with "4111111111111111" gives "visa 1111", check with "12" gives "check #12",
                // and a null number leaves nothing after the prefix.
                switch (PaymentMethod)
                {
                    case "visa":
                    case "mastercard":
                    case "discover":
                    case "amex":
                        return $"{PaymentMethod} {(AccountNumber == null || AccountNumber.Length < 4 ? AccountNumber : AccountNumber.Substring(AccountNumber.Length - 4))}"; //take last 4 digits for card
                    case "check":
                        return $"{PaymentMethod} #{(AccountNumber == null || AccountNumber.Length < 4 ? AccountNumber : AccountNumber.Substring(AccountNumber.Length - 4))}"; //take last 4 digits
                    case "cash":
                        return $"Cash";
                    default:
                        return string.Empty;
                }
            }
        }

        public string PaymentMethodShortText
        {
            get
            {
                // Uses the same last-four rule as PaymentMethodText but without the method name. A
                // card with no account number gives an empty string, while a check with a null
                // number gives "#".
                switch (PaymentMethod)
                {
                    case "visa":
                    case "mastercard":
                    case "discover":
                    case "amex":
                        if (!string.IsNullOrEmpty(AccountNumber))
                            return AccountNumber.Length < 4 ? AccountNumber : AccountNumber.Substring(AccountNumber.Length - 4); //take last 4 digits for card
                        else
                            return string.Empty;
                    case "check":
                        return AccountNumber == null || AccountNumber.Length < 4 ? $"#{AccountNumber}" : $"#{AccountNumber.Substring(AccountNumber.Length - 4)}"; //take last 4 digits
                    case "cash":
                        return $"Cash";
                    default:
                        return string.Empty;
                }
            }
        }

        public string CreditCardType { get; set; }

        public bool CanBeRefunded { get; set; }

        public string PaymentRefundReason { get; set; }

        public string TransactionResultText
        {
            get
            {
                // Only the exact value "refund" reads as a refund; any other TxnType, including
                // null, reports success.
                if (TxnType == "refund")
                    return "Refund";
                return "Success";
            }
        }

        public string TxnType { get; set; }
    }
}
