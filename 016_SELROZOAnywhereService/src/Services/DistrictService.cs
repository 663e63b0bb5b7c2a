/*
 * Fetches the district from the endpoint client and maps it into the app's District model through
 * AutoMapper.
 */
using AutoMapper;
using SELROZO.Anywhere.Common.Extensions;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Services
{
    public class DistrictService : ServiceBase, IDistrictService
    {

        public DistrictService(IEndpointServiceClient endpoint, IMapper mapper) : base(endpoint, mapper)
        {
        }

        /// <summary>
        /// Each call goes to the endpoint again, because nothing is cached here.
        /// </summary>
        public District GetDistrict()
        {
            return Mapper.Map<District>(Endpoint.GetDistrict());
        }

    }
}
