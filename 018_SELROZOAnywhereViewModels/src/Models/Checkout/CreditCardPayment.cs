/*
 * Holds the card number, CVV, expiry, name and postcode entered for a card payment, checks each
 * one through its own ValidationField, and combines the results in IsValid for checkout. The field
 * validators read other properties of this object, such as Type, which is derived from the card
 * number, so the CVV rule follows whichever card is currently entered. Each field's callback fires
 * OnChange and raises property notifications for IsValid and the values derived from it, so a
 * bound view reads them again after an edit. GetCardType finds the card type from its prefix, and
 * the card field and ValidateCard add the Luhn checksum and the length and pattern checks.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using Xamarin.Forms;

using SELROZO.Anywhere.ViewModels.Parameters;
using TinyIoC;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class CreditCardPayment : Notifier
    {
        /// <summary>
        /// Resolved in the constructor and may stay null; members reach it through ?. and each one
        /// decides how a null counts.
        /// </summary>
        private IAppSession _appSession;
        private IApplicationSettings _applicationSettings;
        private string _displayCreditCard = string.Empty;
        private string _expiry = string.Empty;
        private bool _masked = true;
        private string _name = string.Empty;
        private string _zip = string.Empty;
        private ObservableCollection<string> _errors = new ObservableCollection<string>();
        private ICommand _changeMaskCommand;
        private decimal _amount;
        private ValidationField<string> _codeField;
        private ValidationField<string> _creditCardField;
        private ValidationField<string> _zipField;
        private ValidationField<string> _expirationField;
        private ValidationField<string> _nameField;

        public CreditCardPayment()
        {
            // TryResolve leaves the out field null when nothing is registered, instead of
            // throwing.
            TinyIoCContainer.Current.TryResolve(out _appSession);
            TinyIoCContainer.Current.TryResolve(out _applicationSettings);

            // Read only once, so the postcode rule chosen below is fixed for the life of this
            // instance; _applicationSettings must have resolved, because Country is read here
            // without a null check.
            bool IsAustralia = _applicationSettings.Country == ApplicationCountry.Australia;

            // CVV rule: it passes when the session flag is not true (a null session included) or
            // when the card number is empty (which also makes Type Unknown); otherwise AmEx,
            // detected through EntryMask Card15, needs 4 characters and every other type needs 3.
            _codeField = new ValidationField<string>(s =>
            {
                if (_appSession?.EnableCreditCardCVV != true)
                {
                    return (true, "");
                }

                if (Type == PaymentMethodType.Unknown 
                    && string.IsNullOrEmpty(CreditCard))
                {
                    return (true, "");
                }

                if (EntryMask == EntryMask.Card15) //amex
                {
                    return (s?.Length == 4, $"Amex requires a 4 digit CVV");
                }

                return (s?.Length == 3, $"{Type} requires a 3 digit CVV"); 
            }, 
            string.Empty,
            () =>
            {
                // Besides IsValid, the callback also raises EntryMask and CvvIsValid so bindings
                // read them again; reading CvvIsValid also rewrites CodeField's error text and
                // validity.
                OnChange?.Invoke();
                
                RaisePropertyChanged(() => IsValid);

                RaisePropertyChanged(() => EntryMask);

                RaisePropertyChanged(() => CvvIsValid);
            }
            , true);

            // Card rule, traced: spaces are removed first, so "4111 1111 1111 1111" becomes 16
            // digits; an empty result is reported as required, an unrecognised prefix as not
            // supported, and a failed Luhn checksum as incorrect, and the length must then be 15
            // for AmEx or 16 for any other type.
            _creditCardField = new ValidationField<string>(s =>
                {
                    s = s?.Replace(" ", "") ?? string.Empty;

                    if (string.IsNullOrEmpty(s))
                    {
                        return (false, "Credit card is required");
                    }

                    var type = GetCardType(s);
                    
                    if (type == PaymentMethodType.Unknown)
                    {
                        return (false, "Card not supported");
                    }

                    s = s.Trim(' ');

                    if (!Luhn(s))
                    {
                        return (false, $"Incorrect card number for {GetCCDesc()}");
                    }

                    return (
                        type == PaymentMethodType.AmEx ? s.Length == 15 : s.Length == 16,
                        $"{type} requires a length of {(type == PaymentMethodType.AmEx ? "15" : "16")}"
                    );
                },
                string.Empty,
                () =>
                {
                    // MaxLength is raised here because it depends on the card prefix, along with
                    // EntryMask and CvvIsValid, which follow the card type.
                    OnChange?.Invoke();
                    
                    RaisePropertyChanged(() => IsValid);

                    RaisePropertyChanged(() => EntryMask);

                    RaisePropertyChanged(() => MaxLength);

                    RaisePropertyChanged(() => CvvIsValid);
                }, true);

            // Only the length is checked, not the content: exactly 5 characters outside Australia
            // and 4 inside.
            _zipField = new ValidationField<string>(s =>
            {
                if (!IsAustralia)
                {
                    return (s?.Length == 5, "Zip code is required");
                }
                else
                {
                    return (s?.Length == 4, "Postcode is required");
                }
            }, string.Empty, 
            () =>
            {
                OnChange?.Invoke();
                RaisePropertyChanged(() => IsValid);
            }, true);

            // Ignores the value passed in and reads Expiry, which is this field's own Value. The
            // text is split on '/', the first part must parse as a month from 1 to 12, and the
            // second part is compared with the current two-digit year N: any YY above N passes,
            // and YY equal to N passes only when MM is at least the current month.
            _expirationField = new ValidationField<string>(s =>
            {
                var expiry = Expiry;
                var todaysDate = DateTime.Today;
                if (string.IsNullOrEmpty(expiry))
                {
                    return (false, "Expiration is required");
                }

                string[] data = expiry.Split("/");

                if (data.Length < 2)
                {
                    return (false, "Expiration must be in MM/YY format");
                }

                return (
                    int.TryParse(data[0] ?? "", out var intMonth) && intMonth >= 1 && intMonth <= 12
                    && int.TryParse(data[1] ?? "", out var yearCheck) 
                    && int.TryParse(todaysDate.ToString("yy"), out var yearNumber) 
                    && (yearCheck > yearNumber || (yearCheck == yearNumber && intMonth >= todaysDate.Month)), 
                    $"Date must be higher or equal to {todaysDate:MM/yy}");
            }, string.Empty, 
                () =>
                {
                    OnChange?.Invoke();
                    RaisePropertyChanged(() => IsValid);
                }, true);

            // Any non-empty name passes; this callback also raises Mask.
            _nameField = new ValidationField<string>(s => 
                (!string.IsNullOrEmpty(s), "Name is required"), 
            string.Empty, 
                () =>
                {
                    OnChange?.Invoke();
                    RaisePropertyChanged(() => IsValid);
                    RaisePropertyChanged(() => Mask);
                }, true);
        }

        public IAppSession Session => _appSession;

        public bool Masked
        {
            get => _masked;
            set
            {
                // DisplayCreditCard and Mask are raised as well, so their bindings refresh when
                // the flag flips.
                SetProperty(ref _masked, value);
                RaisePropertyChanged(() => DisplayCreditCard);
                RaisePropertyChanged(() => Mask);
            }
        }

        public string Mask => Masked ? (MaxLength == 19 ? "CCCC CCCC CCCC CCCC" : "9999 9999 9999 9999") : (MaxLength == 19 ? "9999 999999 99999" : "CCCC CCCCCC CCCCC");

        public string DisplayCreditCard
        {
            get => _displayCreditCard;
            set => SetProperty(ref _displayCreditCard, value);
        }

        /// <summary>
        /// Created on the first read and cached, so bindings get the same command; each run flips
        /// Masked.
        /// </summary>
        public ICommand ChangeMaskCommand => _changeMaskCommand ?? (_changeMaskCommand = new Command(() =>
        {
            Masked = !Masked;
        }));

        /// <summary>
        /// Invoked by every field callback and by the Amount setter, so the owner hears about any
        /// edit.
        /// </summary>
        public Action OnChange { get; set; }

        /// <summary>
        /// Maximum input length including group spaces: 19 is 16 digits plus 3 spaces. A number
        /// starting with 34 or 37 gets 15 digits plus 2 spaces, which is 17, and an empty number
        /// falls back to 19.
        /// </summary>
        public int MaxLength
        {
            get
            {
                if (string.IsNullOrEmpty(CreditCard))
                {
                    return 19;
                }
                
                var regex = new Regex(@"^3[47]");
                

                if (!regex.IsMatch(CreditCard))
                {
                    return 19;
                }

                return 15 + 2;
            }
        }
        public string Name => _nameField.Value;

        public ValidationField<string> CreditCardField => _creditCardField;

        public ValidationField<string> CodeField => _codeField;

        public ValidationField<string> ZipField => _zipField;

        public ValidationField<string> ExpirationField => _expirationField;

        public ValidationField<string> NameField => _nameField;

        public string CreditCard => _creditCardField.Value;

        public string Code => _codeField.Value;

        public decimal Amount 
        {
            get=> _amount;
            set
            {
                // Assigns without comparing with the old value, then fires OnChange and raises
                // IsValid.
                _amount = value;
                OnChange?.Invoke();
                RaisePropertyChanged(() => IsValid);
            }
        }

        public string Expiry => _expirationField.Value;

        public string Zip => _zipField.Value;

        /// <summary>
        /// This getter has side effects: it writes CodeField.ErrorText and CodeField.IsValid while
        /// deciding. It returns true and marks the field valid when no card text is present, when
        /// the session flag is false, or when Type is Unknown; here a null session counts as
        /// enabled. Otherwise AmEx needs a 4-character code and every other type needs 3.
        /// </summary>
        public bool CvvIsValid
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(CreditCardField.Value))
                {
                    if (_appSession?.EnableCreditCardCVV ?? true)
                    {
                        if (Type != PaymentMethodType.Unknown)
                        {
                            if (EntryMask == EntryMask.Card15)
                            {
                                if (CodeField.Value.Length != 4)
                                {
                                    CodeField.ErrorText = "Amex requires a 4 digit CVV";

                                    CodeField.IsValid = false;

                                    return false;
                                }
                            }
                            else if (CodeField.Value.Length != 3)
                            {
                                CodeField.ErrorText = $"{Type} requires a 3 digit CVV";

                                CodeField.IsValid = false;

                                return false;
                            }
                        }
                    }
                }

                CodeField.IsValid = true;

                return true;
            }
        }

        /// <summary>
        /// Evaluated left to right with short-circuiting, so CvvIsValid, and its writes to
        /// CodeField, run only after the name and the CVV clause pass; ValidateCard adds the
        /// full-number pattern check after the card field's own rule.
        /// </summary>
        public bool IsValid => IsFieldValid(NameField)
                               && (_appSession?.EnableCreditCardCVV != true || IsFieldValid(CodeField))
                               && CvvIsValid
                               && IsFieldValid(ZipField)
                               && IsFieldValid(CreditCardField)
                               && ValidateCard()
                               && IsFieldValid(ExpirationField);

        /// <summary>
        /// A field counts only if its value is non-empty and its own IsValid flag is set.
        /// </summary>
        private bool IsFieldValid(ValidationField<string> field) => !string.IsNullOrEmpty(field.Value) && field.IsValid;

        /// <summary>
        /// Only AmEx maps to Card15; Unknown and every other type map to Card16, which the CVV
        /// rules treat as the 3-digit case.
        /// </summary>
        public EntryMask EntryMask => Type == PaymentMethodType.AmEx ? EntryMask.Card15 : EntryMask.Card16;

        public string Image => "checkout_creditcard";

        /// <summary>
        /// Joins the card name with the last four characters of the stored number; Math.Max keeps
        /// Substring in range for shorter input, so "12" gives "*12".
        /// </summary>
        public string Description => $"{GetCCDesc()} *{CreditCard?.Substring(Math.Max(0, CreditCard.Length - 4))}";

        /// <summary>
        /// Recomputed from the current field value, with spaces removed, on every read.
        /// </summary>
        public PaymentMethodType Type => GetCardType(CreditCard?.Replace(" ", "") ?? string.Empty);

        /// <summary>
        /// Maps the two types whose display name differs from the enum name; every other type uses
        /// ToString, so Visa stays "Visa".
        /// </summary>
        private string GetCCDesc()
        {
            return Type switch
            {
                PaymentMethodType.Mastercard => "Master Card",
                PaymentMethodType.AmEx => "American Express",
                _ => Type.ToString()
            };
        }

        /// <summary>
        /// Any non-digit fails at once. Digits are taken from the right, and those in the second,
        /// fourth and later positions are doubled, with 9 subtracted when the double exceeds 9; the
        /// total must be a multiple of 10. Example "18": reversed it is 8 then 1, the 1 doubles to
        /// 2, the sum is 10, so it is valid. An empty string passes with a sum of 0, so callers
        /// check for emptiness first.
        /// </summary>
        private bool Luhn(string digits)
        {
            if (!digits.All(Char.IsDigit))
                return false;

            var sum = digits
                .Reverse()
                .Select((c) => c - '0')
                .Select((thisNum, i) => (i % 2 == 0) ? thisNum : (((thisNum *= 2) <= 9) ? thisNum : (thisNum - 9)))
                .Sum();

            return ((sum % 10) == 0);
        }

        /// <summary>
        /// Stricter than GetCardType: after the empty and Luhn checks, the whole number must match
        /// the pattern for its type, so Visa accepts 13 or 16 digits and AmEx accepts 15 digits
        /// starting with 34 or 37; Unknown always fails.
        /// </summary>
        public bool ValidateCard()
        {
            var pan = CreditCard?.Replace(" ", "") ?? string.Empty;

            if (string.IsNullOrEmpty(pan))
            {
                return false;
            }
            if (!Luhn(pan))
            {
                return false;
            }
            
            var mastercard5x = @"^5[1-5][0-9]{14}|^(222[1-9]|22[3-9]\d|2[3-6]\d{2}|27[0-1]\d|2720)[0-9]{12}$";
            var visa = @"^4[0-9]{12}(?:[0-9]{3})?$";
            var amex = @"^3[47][0-9]{13}$";
            var discover = @"^6(?:011\d{12}|5\d{14}|4[4-9]\d{13}|22(?:1(?:2[6-9]|[3-9]\d)|[2-8]\d{2}|9(?:[01]\d|2[0-5]))\d{10})$";

            return Type switch
            {
                PaymentMethodType.Mastercard => Regex.IsMatch(pan, mastercard5x),
                PaymentMethodType.Visa => Regex.IsMatch(pan, visa),
                PaymentMethodType.AmEx => Regex.IsMatch(pan, amex),
                PaymentMethodType.Discover => Regex.IsMatch(pan, discover),
                _ => false,
            };
        }

        /// <summary>
        /// Classifies by prefix only, so a partial number works. Patterns are tried in order:
        /// Mastercard (51–55 or 2221–2720), Visa (4), AmEx (34, 37), then Discover (6011 plus one
        /// digit, 65, 644–649, 622126–622199). The first match wins, so "60110" is Discover while
        /// "6011" alone is Unknown.
        /// </summary>
        public PaymentMethodType GetCardType(string maskedPan)
        {
            var unknown = PaymentMethodType.Unknown;

            if (string.IsNullOrEmpty(maskedPan))
            {
                return unknown;
            }

            var mastercardRegex = @"^5[1-5]|^(222[1-9]|22[3-9]\d|2[3-6]\d{2}|27[0-1]\d|2720)";
            var visaRegex = @"^4";
            var amexRegex = @"^3[47]";
            var discoverRegex = @"^6(?:011[0-9]|5|4[4-9]|22(?:1(?:2[6-9]|[3-9]\d)))";

            if (Regex.IsMatch(maskedPan, mastercardRegex))
            {
                return PaymentMethodType.Mastercard;
            }
            if (Regex.IsMatch(maskedPan, visaRegex))
            {
                return PaymentMethodType.Visa;
            }
            if (Regex.IsMatch(maskedPan, amexRegex))
            {
                return PaymentMethodType.AmEx;
            }
            if (Regex.IsMatch(maskedPan, discoverRegex))
            {
                return PaymentMethodType.Discover;
            }

            return unknown;
        }
    }
}
