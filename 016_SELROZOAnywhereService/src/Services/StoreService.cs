using System.Collections.Generic;
using AutoMapper;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Services
{
    public partial class StoreService : ServiceBase, IStoreService
    {
        public StoreService(IEndpointServiceClient endpoint, IMapper mapper) : base(endpoint, mapper)
        { }

        public int GetProductGroupCount(string searchText, int page, int rowCount)
        {
            return Endpoint.GetProductGroupCount(searchText , page , rowCount);
        }

        public int GetSchoolCount(string searchText)
        {
            return Endpoint.GetSchoolCount(searchText);
        }

        public int GetStoreCount(string searchText)
        {
            return Endpoint.GetStoreCount(searchText);
        }

        public IEnumerable<Store> GetStores(string searchText)
        {
            return GetPagedStores(searchText, pageIndex: 1, pageSize: 10000);
        }
    }
}
