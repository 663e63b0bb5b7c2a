/*
 * Abstract base for one line on a ticket. Subclasses supply Description and Group, and may
 * override Quantity, tax, GST, image, combinability and the parameter Key. The price setters also
 * raise change notifications for the computed promo properties that read those prices, so bound
 * views pick up the new values.
 */
namespace SELROZO.Anywhere.Models
{
    using SELROZO.Anywhere.Core;
    using SELROZO.Anywhere.Core.Interfaces;
    using Xamarin.Forms;

    public abstract class TicketListItem : BindableBase, IParameter
    {
        private int _quantity;
        private decimal _price;
        private decimal _unitPrice;
        private Student _student;
        private bool _isValidQuantity;
        private decimal _priceBeforePromoCode;

        public abstract string Description { get; }

        public abstract string Group { get; }

        public virtual int Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value);
        }

        public decimal Price
        {
            get => _price;
            set
            {
                SetProperty(ref _price, value);
                OnPropertyChanged(nameof(PromoPrice));
            }
        }

        public decimal UnitPrice
        {
            get => _unitPrice;
            set
            {
                SetProperty(ref _unitPrice, value);
                OnPropertyChanged(nameof(IsPromoApplied));
                OnPropertyChanged(nameof(PromoPrice));
                OnPropertyChanged(nameof(Subtotal));
            }
        }

        public Student Student
        {
            get => _student;
            set => SetProperty(ref _student, value);
        }

        public bool IsValidQuantity
        {
            get => _isValidQuantity;
            set => SetProperty(ref _isValidQuantity, value);
        }

        /// <summary>
        /// Its setter also raises IsPromoApplied and PromoPrice, because both are derived from this
        /// value.
        /// </summary>
        public decimal PriceBeforePromoCode
        {
            get => _priceBeforePromoCode;
            set
            {
                SetProperty(ref _priceBeforePromoCode, value);
                OnPropertyChanged(nameof(IsPromoApplied));
                OnPropertyChanged(nameof(PromoPrice));
            }
        } 

        public decimal PromoPrice => IsPromoApplied ? UnitPrice : Price;

        /// <summary>
        /// Computed on each read from the current Quantity and prices, so it is never stored or
        /// cached.
        /// </summary>
        public decimal Subtotal => Quantity * (IsPromoApplied ? UnitPrice : Price);

        public decimal SubtotalBeforePromoCode => Quantity * PriceBeforePromoCode;

        /// <summary>
        /// Zero here; subclasses that carry tax override Tax and GST.
        /// </summary>
        public virtual decimal Tax => 0;

        public virtual decimal GST => 0;

        public virtual bool ShowQuantity => true;

        public virtual ImageSource ImageSource { get; set; }

        public virtual bool IsCombinable => false;

        /// <summary>
        /// A promo counts as applied only when a pre-promo price is set and the unit price differs
        /// from it. PriceBeforePromoCode 10 with UnitPrice 8 gives true, so PromoPrice is 8 and
        /// Quantity 3 gives Subtotal 24; with PriceBeforePromoCode 0 the plain Price is used
        /// instead.
        /// </summary>
        public bool IsPromoApplied => PriceBeforePromoCode != 0
                                      && UnitPrice != PriceBeforePromoCode;

        public virtual bool WebFormDiffernce { get; set; }

        public virtual string Key => "ticket";
    }
}
