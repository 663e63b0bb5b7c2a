/*
 * Store, school and product-group lookups over the endpoint client. List methods map mobile
 * results to app models with AutoMapper, count methods return the endpoint's integers as is, and
 * paged and unpaged variants go to separate endpoint calls.
 */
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

        /// <summary>
        /// Unlike the other counts, this one also forwards page and rowCount to the endpoint.
        /// </summary>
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
            // Asks for a single page of up to 10000 stores through GetPagedStores, so nothing
            // beyond that first page is requested.
            return GetPagedStores(searchText, pageIndex: 1, pageSize: 10000);
        }

        public IEnumerable<Store> GetPagedStores(string searchText, int pageIndex, int pageSize)
        {
            return Mapper.Map<IEnumerable<MobileStore>, IEnumerable<Store>>(Endpoint.GetPagedStores(searchText, pageIndex, pageSize));
        }

        /// <summary>
        /// Unpaged group query; storeIds and invalidateCache are forwarded as given.
        /// </summary>
        public IEnumerable<ProductGroup> GetProductGroups(string searchText, IList<string> storeIds = null, bool invalidateCache = false)
        {
            return Mapper.Map<IEnumerable<MobileProductGroup>, IEnumerable<ProductGroup>>(Endpoint.GetProductGroups(searchText, storeIds, invalidateCache));
        }

        public IEnumerable<ProductGroup> GetPagedProductGroups(string searchText, int page, int rowCount, IList<string> storeIds = null, bool invalidateCache = false)
        {
            return Mapper.Map<IEnumerable<MobileProductGroup>, IEnumerable<ProductGroup>>(Endpoint.GetPagedProductGroups(searchText, page, rowCount, storeIds, invalidateCache));
        }

        /// <summary>
        /// Paged overload: calls the endpoint's paged school query rather than the plain one below.
        /// </summary>
        public IEnumerable<School> GetSchools(string searchText, int page, int rowCount)
        {
            return Mapper.Map<IEnumerable<MobileSchool>, IEnumerable<School>>(Endpoint.GetPagedSchools(searchText, page, rowCount));
        }

        /// <summary>
        /// With no argument the search text is an empty string, not null.
        /// </summary>
        public IEnumerable<School> GetSchools(string searchText = "")
        {
            return Mapper.Map<IEnumerable<MobileSchool>, IEnumerable<School>>(Endpoint.GetSchools(searchText));
        }
    }
}
