/*
 * Adds display helpers to Invoice: an item index and a formatted price prefixed with "(PAID) " for
 * closed lines. Each of these members carries AutoMapper's Ignore attribute, so mapping skips
 * them.
 */
using System;
using AutoMapper.Configuration.Annotations;
using System.Globalization;

namespace SELROZO.Anywhere.Models
{
    public class InvoiceModel : Invoice
    {
        [Ignore]
        public int ItemIndex { get; set; }

        [Ignore]
        public string LineItemPrice
        {
            get
            {
                var formattedPrice = ToCurrency(InvoiceItemPrice);

                if (LineItemPaid)
                    return "(PAID) " + formattedPrice;

                return formattedPrice;
            }
        }

        [Ignore]
        public bool LineItemPaid => Status?.ToLower() == "closed";

        /// <summary>
        /// Works on a copy of the current culture so the change stays local, then sets negative
        /// pattern 1, a leading minus sign, for example -$5.00 in en-US. Passing true selects C0,
        /// which formats with zero decimal places; otherwise C uses the culture's default.
        /// </summary>
        static string ToCurrency(decimal value, bool stripTrailingZeros = false)
        {
            var culture = new CultureInfo(CultureInfo.CurrentCulture.Name);
            culture.NumberFormat.CurrencyNegativePattern = 1;
            var format = stripTrailingZeros ? "{0:C0}" : "{0:C}";
            return string.Format(culture, format, value);
        }
    }
}
