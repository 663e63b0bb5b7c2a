/*
 * Barcode-update reply listing stock options; the list starts empty instead of null.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class UpdateBarcodeResponse : ResponseBase
    {
        public IEnumerable<MobileStockOption> StockOptions { get; set; } = new List<MobileStockOption>();
    }
}
