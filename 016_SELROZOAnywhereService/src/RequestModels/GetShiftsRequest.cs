/*
 * Lists shifts from a start date for a device name, with both sent as QueryString keys.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Service.ResponseModels;

    [Route("mobilepay/3.0/shifts", false)]
    public class GetShiftsRequest : IReturn<GetShiftsResponse>, IReturn<GetShiftsResponse, ResponseMessage>
    {
        [QueryString("startDate")]
        public string StartDate { get; set; }

        /// <summary>
        /// This is getter-only and fixed, so every request carries rowCount 50 and callers cannot
        /// change it.
        /// </summary>
        [QueryString("rowCount")]
        public int RowCount { get => 50; }

        [QueryString("deviceName")]
        public string DeviceName { get; set; }
    }
}
