/*
 * Lists client properties, with RowCount as the only query key; if left unset it is 0.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;

    [Route("mobilepay/3.0/clientProperty", false)]
    public class GetClientPropertiesRequest : Return<GetClientPropertiesResponse>
    {
        [QueryString("rowCount")]
        public int RowCount { get; set; }
    }
}
