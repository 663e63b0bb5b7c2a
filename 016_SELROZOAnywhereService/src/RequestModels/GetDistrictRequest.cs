/*
 * Fetches a MobileDistrict; with no properties, the route alone describes the call.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.Common.Models;
    using Newtonsoft.Json;

    [Route("mobilepay/3.0/districts", true)]
    public class GetDistrictRequest : Return<MobileDistrict>
    {
    }
}
