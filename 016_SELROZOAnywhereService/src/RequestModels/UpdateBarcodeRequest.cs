/*
 * Sets the barcode on one stock option of a product. ProductRef and StockOptionId fill the two
 * route segments, which leaves only Barcode for the body.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/catalog/products/by-id/{ProductRef}/stockoptions/by-id/{StockOptionId}/barcode")]
    public class UpdateBarcodeRequest: IReturn<UpdateBarcodeResponse,ResponseBase> 
    {
        [JsonIgnore]
        public string ProductRef { get; set; }

        [JsonIgnore]
        public string StockOptionId { get; set; }

        public string Barcode { get; set; }
    }
}
