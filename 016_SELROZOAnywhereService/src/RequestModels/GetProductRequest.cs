/*
 * Fetches one product by reference; ProductRef matches the {ProductRef} route placeholder and is
 * kept out of the body.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;
    using Newtonsoft.Json;

    [Route("mobilepay/3.0/catalog/products/by-id/{ProductRef}", true)]
    public class GetProductRequest : Return<GetProductResponse>
    {
        [JsonIgnore]
        public string ProductRef { get; set; }
    }
}
