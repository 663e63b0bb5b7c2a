/*
 * Fetches the web forms for one product. ProductRef fills the route segment and stays out of the
 * body.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/catalog/products/by-id/{ProductRef}/webform")]
    public class GetWebFormsRequest: IReturn<GetWebFormsResponse>
    {
        [JsonIgnore]
        public string ProductRef { get; set; }
    }
}
