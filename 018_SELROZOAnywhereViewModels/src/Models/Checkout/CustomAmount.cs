/*
 * Cash option whose amount comes from typed text. Typing updates the amount and selects the
 * option; deselecting clears the text.
 */
using SELROZO.Anywhere.Core.Commands;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class CustomAmount : CashAmount, ISpecializedAmount
    {
        private string _amountString = string.Empty;

        public CustomAmount(decimal amount) : base(amount)
        {
        }

        public string AmountString
        {
            get => _amountString;
            set
            {
                SetProperty(ref _amountString, value);
                // On failed parsing the out value is zero, so bad or empty text sets Amount to
                // zero.
                decimal.TryParse(value, out var newValue);
                Amount = newValue;
                // The callback runs directly for every edit, because the command below does
                // nothing once the option is already selected.
                CashSelectedAction?.Invoke(this);
                CashSelectedCommand.Execute(this);
            }
        }

        public override bool IsSelected
        {
            get => base.IsSelected;
            set
            {
                base.IsSelected = value;
                if(value == false)
                {
                    AmountString = string.Empty;
                }
            }
        }
    }
}
