/*
 * A product line on a ticket. It joins a Product with the chosen stock option, the student and the
 * web-form answers. It works out tax in two ways: added on top of the subtotal, or included within
 * it (GST). Reading either tax value also runs ValidQuantity, which updates the purchase-limit
 * message and the quantity error shown to the user. The app session supplies the district's tax
 * rate and the oversell setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models.Interfaces;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Models
{
    public class ProductTicketListItem : TicketListItem, IEquatable<ProductTicketListItem>, IParameter
    {
        public const string ParameterKey = "ProductTicketListItem";
        /// <summary>
        /// The app session is injected through the constructor. It is read for the district sales
        /// tax, used when the store has no rate of its own, and for AllowOversell.
        /// </summary>
        private readonly IAppSession _appSession;
        private bool _webFormDiffernce;
        private StockOption _stockOption;
        private string _stockOptionText;
        private string _productMessage;
        public bool _isProductMessageShow;
        private string _quantityErrorMessage;
        private bool _quantityEntryError;

        /// <summary>
        /// Holds the web-form answers keyed by form field key. WebFormValues reads them.
        /// </summary>
        public Dictionary<string, string> FormFields { get; set; } = new Dictionary<string, string>();

        public ProductTicketListItem(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public override string Description => Product?.Name;

        public Product Product { get; set; }

        public override bool WebFormDiffernce
        {
            get => _webFormDiffernce;
            set => SetProperty(ref _webFormDiffernce, value);
        }

        /// <summary>
        /// Builds the submitted form values fresh on each read. If the product has no web forms, or
        /// no answers have been entered, the list is empty.
        /// </summary>
        public List<WebFormValues> WebFormValues
        {
            get
            {
                var values = new List<WebFormValues>();

                if (Product?.WebForms?.Count > 0)
                {
                    if (FormFields?.Count > 0)
                    {
                        foreach (var form in Product?.WebForms)
                        {
                            // When no answer matches this field's key, the default pair's null
                            // value becomes an empty string.
                            var webFormResponse = FormFields?.FirstOrDefault(x => x.Key == form.FormFieldKey).Value ?? string.Empty;

                            switch (form?.Type)
                            {
                                case WebFormType.Label:
                                case WebFormType.WideLabel:
                                case WebFormType.Signature:
                                    // Labels, wide labels and signatures produce no entry in the
                                    // result.
                                    continue;

                                case WebFormType.CheckBox:
                                case WebFormType.LeftCheckBox:
                                    // Only the exact text "true" becomes "Yes". Anything else,
                                    // including an empty answer, becomes "No".
                                    webFormResponse = webFormResponse == "true" ? "Yes" : "No";
                                    break;

                                case WebFormType.Date:
                                    if (DateTime.TryParse(webFormResponse, out var dateTime))
                                    {
                                        // Dates that parse are rewritten as year-month-day. Text
                                        // that cannot be parsed is passed on unchanged.
                                        webFormResponse = dateTime.ToString("yyyy-MM-dd");
                                    }

                                    break;
                            }

                            // Each entry carries the field ID, the formatted answer, the label,
                            // and the lowercased text of the field's Display value.
                            values.Add(new WebFormValues
                            {
                                Id = form.FormFieldId,
                                Value = webFormResponse,
                                Label = form.Label,
                                DisplayResponse = form.Display.ToString().ToLower(),
                            });
                        }
                    }
                }

                return values;
            }
        }

        public StockOption StockOption
        {
            get => _stockOption;
            set
            {
                SetProperty(ref _stockOption, value);
                // This keeps the option label in step with the option. For example, a name of
                // "Large" gives " (Large)" with a leading space, while a null or empty name gives
                // an empty string.
                StockOptionText = string.IsNullOrEmpty(StockOption?.Name) ? string.Empty : $" ({StockOption?.Name})";
            }
        }

        public string StockOptionText
        {
            get => _stockOptionText;
            set => SetProperty(ref _stockOptionText, value);
        }

        public override ImageSource ImageSource => Product?.ImageSource;

        public override bool ShowQuantity => true;

        public bool AllowEditQuantity => Product?.AllowSetQuantity ?? false;

        public override decimal Tax
        {
            get
            {
                // The store's rate wins when it is non-zero. Otherwise the district's rate is
                // used. Either way the rate is a percentage turned into a fraction, so 8 becomes
                // 0.08.
                var salesTax = (Product?.Store?.SalesTax ?? decimal.Zero) == 0 ? decimal.Divide(_appSession.CurrentDistrict?.SalesTax ?? decimal.Zero, 100) : decimal.Divide(Product?.Store?.SalesTax ?? decimal.Zero, 100);

                var isTaxable = (Product?.Taxable ?? false) ? 1 : 0;
                // Running ValidQuantity here means that each time the tax is read, the quantity
                // messages and error flags are refreshed as well.
                IsValidQuantity = ValidQuantity();

                // Multiplying by 1 or 0 applies the tax only to taxable products. For example, a
                // taxable subtotal of 10.00 at 8 percent gives 0.80.
                return Subtotal * salesTax * isTaxable;
            }
        }

        public override decimal GST
        {
            get
            {
                // This treats the tax as already included in the price. The same rate is chosen as
                // for Tax, but it is divided by (rate + 100), so 10 percent becomes 10/110.
                var salesTax = (Product?.Store?.SalesTax ?? decimal.Zero) == 0 ? decimal.Divide(_appSession?.CurrentDistrict?.SalesTax ?? decimal.Zero, (_appSession?.CurrentDistrict?.SalesTax ?? decimal.Zero) + 100) : decimal.Divide(Product?.Store?.SalesTax ?? decimal.Zero, (Product?.Store?.SalesTax ?? decimal.Zero) + 100);

                var isTaxable = (Product?.Taxable ?? false) ? 1 : 0;
                IsValidQuantity = ValidQuantity();

                // For example, a taxable subtotal of 110.00 at 10 percent gives 110 × 10/110 =
                // 10.00 of included tax.
                return Subtotal * salesTax * isTaxable;
            }
        }

        public override string Group => "Products";

        /// <summary>
        /// This line can be merged with another only when its web-form answers show no difference
        /// and the product lets the quantity be changed.
        /// </summary>
        public override bool IsCombinable => !WebFormDiffernce && (Product?.AllowSetQuantity ?? false);

        public override string Key => ParameterKey;

        public string ProductMessage
        {
            get => _productMessage;
            set => SetProperty(ref _productMessage, value);
        }

        public bool IsProductMessageShow
        {
            get => _isProductMessageShow;
            set => SetProperty(ref _isProductMessageShow, value);
        }

        public string QuantityErrorMessage
        {
            get => _quantityErrorMessage;
            set => SetProperty(ref _quantityErrorMessage, value);
        }

        public bool IsQuantityEntryError
        {
            get => _quantityEntryError;
            set => SetProperty(ref _quantityEntryError, value);
        }

        /// <summary>
        /// This is a per-item purchase limit. Zero or less means no limit is shown or checked.
        /// </summary>
        public int QuantityAvailable { get; set; }

        /// <summary>
        /// Runs two checks in order and updates the user-facing message and error properties as it
        /// goes. The first check is the purchase limit, which applies only when a student is set.
        /// The second is the stock option's available quantity. Only the oversell setting can turn
        /// a stock failure into true.
        /// </summary>
        public bool ValidQuantity()
        {
            if (QuantityAvailable > 0)
            {
                IsProductMessageShow = true;
                ProductMessage = $"Purchase limit {QuantityAvailable}";
            }
            else
            {
                ProductMessage = string.Empty;
                IsProductMessageShow = false;
            }

            // For example, with a limit of 3, a student set and a quantity of 5, this sets the
            // error "Quantity must be less than or equal to 3" and returns false.
            if (Student != null && QuantityAvailable > 0 && Quantity > QuantityAvailable)
            {
                IsQuantityEntryError = true;
                QuantityErrorMessage = $"Quantity must be less than or equal to {QuantityAvailable}";
                return false;
            }

            // This fails when a limited option has no stock left or fewer units than requested,
            // for example 2 in stock and 3 requested. With no stock option at all, both lifted
            // comparisons are false and the check is skipped.
            if ((StockOption?.QuantityAvailable <= 0 || Quantity > StockOption?.QuantityAvailable) && (!StockOption?.QuantityUnlimited ?? false))
            {
                IsQuantityEntryError = true;
                QuantityErrorMessage = $"Available stock quantity {StockOption?.QuantityAvailable}";

                // When oversell is allowed, the error message stays visible but the quantity is
                // still accepted.
                if (_appSession?.AllowOversell ?? false)
                {
                    return true;
                }

                return false;
            }

            IsQuantityEntryError = false;
            QuantityErrorMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// Two lines are the same only when all of these match: product key, historical stock
        /// option key, price, student key and stock option ID.
        /// </summary>
        public bool Equals(ProductTicketListItem other)
        {
            if (Product.ProductKey == other?.Product.ProductKey)
            {
                if (StockOption?.HistoricalStockOptionKey == other?.StockOption?.HistoricalStockOptionKey)
                {
                    if (Price == other?.Price)
                    {
                        if (Student?.StudentKey == other.Student?.StudentKey)
                        {
                            return StockOption?.StockOptionID == other?.StockOption?.StockOptionID;
                        }
                    }
                }
            }

            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is ProductTicketListItem item && Equals(item);
        }
    }
}
