/*
 * Fetches one shift; ShiftKey matches the {ShiftKey} route placeholder and has no JsonIgnore
 * attribute.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;

    [Route("mobilepay/3.0/shifts/by-key/{ShiftKey}", false)]
    public class GetShiftByKeyRequest : IReturn<GetShiftResponse>, IReturn<GetShiftResponse, ResponseMessage>
    {
        public string ShiftKey { get; set; }
    }
}
