/*
 * Base for endpoint-backed services: stores the endpoint client and AutoMapper instance once,
 * without null checks, for derived classes to call and map with.
 */
using AutoMapper;
using SELROZO.Anywhere.Service.Common.Interfaces;

namespace SELROZO.Anywhere.Service.Services
{
    public abstract class ServiceBase
    {
        protected IMapper Mapper { get; }
        protected IEndpointServiceClient Endpoint { get; }

        protected ServiceBase(IEndpointServiceClient endpoint, IMapper mapper)
        {
            Endpoint = endpoint;
            Mapper = mapper;
        }
    }
}
