/*
 * Handles shift-user management and end-of-day sales summaries. Each request goes to the endpoint
 * client, and the mobile response is mapped into the app model through AutoMapper. Adding and
 * deleting a shift user return the same result type.
 */
using AutoMapper;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Services
{
    public class CloseDayService : ServiceBase, ICloseDayService
    {
        public CloseDayService(IEndpointServiceClient endpoint, IMapper mapper) : base(endpoint, mapper)
        {
        }

        public IEnumerable<ShiftUser> GetShiftUsers()
        {
            return Mapper.Map<IEnumerable<MobileShiftUser>, IEnumerable<ShiftUser>>(Endpoint.GetShiftUsers());
        }

        public AddShiftUserResult AddShiftUser(ShiftUser shiftUser)
        {
            MobileAddShiftUserResult mobileAddShiftUserResult = Endpoint.AddShiftUser(shiftUser);
            return Mapper.Map<MobileAddShiftUserResult, AddShiftUserResult>(mobileAddShiftUserResult);
        }

        /// <summary>
        /// Deletion also returns MobileAddShiftUserResult, which is mapped to AddShiftUserResult
        /// just as an add is.
        /// </summary>
        public AddShiftUserResult DeleteShiftUser(ShiftUser shiftUser)
        {
            var mobileAddShiftUserResult = Endpoint.DeleteShiftUser(shiftUser);
            return Mapper.Map<MobileAddShiftUserResult, AddShiftUserResult>(mobileAddShiftUserResult);
        }

        /// <summary>
        /// The shift key, device name and start date are passed through as strings, with no parsing
        /// or checks here.
        /// </summary>
        public EODSalesSummary GetEODSalesSummary(string shiftKey, string deviceName, string startDate)
        {
            MobileEODSalesSummary mobileEODSalesSummary = Endpoint.GetEODSalesSummary(shiftKey, deviceName, startDate);
            return Mapper.Map<MobileEODSalesSummary, EODSalesSummary>(mobileEODSalesSummary);
        }
    }
}
