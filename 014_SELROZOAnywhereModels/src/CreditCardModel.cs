/*
 * Card entry form state: name on card, number, expiry, security code and postal code. Each is a
 * string set through Notifier's SetProperty. No parsing or validation happens in this class;
 * values are kept as entered, including null or empty.
 */
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class CreditCardModel : Notifier
    {
        string _nameOnCard;
        string _cardNumber;
        /// <summary>
        /// The expiry is one string, not separate month and year values.
        /// </summary>
        string _expiryDate;
        string _securityCode;
        string _postalCode;

        public string NameOnCard
        {
            get => _nameOnCard;
            set => SetProperty(ref _nameOnCard, value);
        }

        public string CardNumber
        {
            get => _cardNumber;
            set => SetProperty(ref _cardNumber, value);
        }

        public string ExpiryDate
        {
            get => _expiryDate;
            set => SetProperty(ref _expiryDate, value);
        }

        public string SecurityCode
        {
            get => _securityCode;
            set => SetProperty(ref _securityCode, value);
        }

        public string PostalCode
        {
            get => _postalCode;
            set => SetProperty(ref _postalCode, value);
        }
    }
}
