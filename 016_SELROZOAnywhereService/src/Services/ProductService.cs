/*
 * Product and catalog operations over the endpoint client. Most methods forward their arguments
 * unchanged and use AutoMapper to convert mobile results into app models, while counts and
 * booleans come back as is. The image upload turns the endpoint's returned string into a full URI
 * using the API URL from application settings held since construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using SELROZO.Anywhere.Common.Interfaces;
using AutoMapper;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Services
{
    public class ProductService : ServiceBase, IProductService
    {
        private IApiSettings _apiSettings;

        public ProductService(IEndpointServiceClient endpoint, IMapper mapper, IApplicationSettings appSettings) : base (endpoint, mapper)
        {
            // Null application settings leave _apiSettings null, which UpdateProductImage
            // tolerates when building the image URI.
            _apiSettings = appSettings?.ApiSettings;
        }
        
        /// <summary>
        /// The defaults fetch page 1 with up to 10000 rows and null filters; every argument goes to
        /// the endpoint in the same order.
        /// </summary>
        public Catalog GetCatalog(string searchText = null, string barcode = null, int page = 1, int rowCount = 10000, 
            bool districtWide = false, IList<string> storeIds = null, IList<string> schoolIds = null, IList<string> grades = null,
            IList<string> homeRooms = null, IList<string> productGroups = null, bool invalidateCache = false, bool invalidateApiCache = false)
        {
            var mobileCatalog = Endpoint.GetCatalog(searchText, barcode, page, rowCount, districtWide, 
                storeIds, schoolIds, grades, homeRooms, productGroups, invalidateCache, invalidateApiCache);
            return Mapper.Map<MobileCatalog, Catalog>(mobileCatalog);
        }
        public Product GetProduct(string productKey, bool invalidateCache = false)
        {
            var result = Endpoint.GetProduct(productKey, invalidateCache);
            return Mapper.Map<MobileProduct, Product>(result);
            
        }

        /// <summary>
        /// Filter parameters here put districtWide before barcode, unlike GetCatalog, so positional
        /// callers must keep that order.
        /// </summary>
        public int GetProductCount(string searchText, bool districtWide = false, string barcode = null,
            IList<string> storeIds = null, IList<string> schoolIds = null, IList<string> grades = null,
            IList<string> homeRooms = null, IList<string> productGroups = null)
        {
            return Endpoint.GetProductCount(searchText, districtWide, barcode, storeIds, schoolIds, grades, homeRooms, productGroups);
        }

        public IEnumerable<StockOption> GetStockOptions(string productRef, string studentId = null, string searchText = null)
        {
            return Mapper.Map<IEnumerable<MobileStockOption>, IEnumerable<StockOption>>(Endpoint.GetStockOptions(productRef, studentId, searchText));
        }

        public int GetStockOptionsCount(string productRef, string studentId = null, string searchText = null)
        {
            return Endpoint.GetStockOptionsCount(productRef, studentId, searchText);
        }
        
        public IEnumerable<WebForm> GetWebForms(string productRef)
        {
            return Mapper.Map<IEnumerable<MobileWebForm>, IEnumerable<WebForm>>(Endpoint.GetWebForms(productRef));
        }

         public int GetWebFormCount(string productRef)
        {
            return Endpoint.GetWebFormCount(productRef);
        }

        public ImageSource UpdateProductImage(Product product, string fileName, string name, string description, byte[] image, bool enableLinkToViewLargerImage)
        {
            // product must be non-null because its ProductKey is read before the call.
            var response = Endpoint.UpdateProductImage(product.ProductKey, fileName, name, description, image, enableLinkToViewLargerImage);
            // ApiUrl loses every trailing slash before the endpoint string is appended: an ApiUrl
            // of base// and a returned /img.png give base/img.png. If settings are null the chain
            // yields null and the endpoint string stands alone; a null ApiUrl with settings
            // present makes TrimEnd throw.
            response = _apiSettings?.ApiUrl.TrimEnd('/') + response;
            // new Uri throws UriFormatException when the joined string is not an absolute URI, as
            // when only a relative path remains.
            return ImageSource.FromUri(new Uri(response));
        }

        public IEnumerable<StockOption> UpdateBarcode(Product product, StockOption stockOption, string barcode)
        {
            var stockOptions = Endpoint.UpdateBarcode(product.ProductKey, stockOption.StockOptionID, barcode);
            return Mapper.Map<IEnumerable<MobileStockOption>, IEnumerable<StockOption>>(stockOptions);
        }

        public IEnumerable<ProductSort> GetProductSort(string storeKey, string categoryId)
        {
            return Mapper.Map<IEnumerable<MobileProductSort>, IEnumerable<ProductSort>>(Endpoint.GetProductSort(storeKey, categoryId));
        }

        public bool UpdateProductSort(IList<ProductSummary> products, string storeKey, string categoryId)
        {
            // Only ProductKey and SortOrder are sent; with two products sorted 1 and 2 the
            // endpoint gets two entries carrying those values. ToList materializes them before the
            // call.
            var mobileProducts = products.Select(x => new MobileProductSort { ProductKey = x.ProductKey, SortOrder = x.SortOrder }).ToList();
            return Endpoint.UpdateProductSort(mobileProducts, storeKey, categoryId);
        }

        public bool RecordOpenCashDrawer(string storeKey = null, string paymentMethodId = null, string providerId = null)
        {
            return Endpoint.RecordOpenCashDrawer(storeKey, paymentMethodId, providerId);
        }

        public bool ClearProductSort(string storeKey, string categoryId)
        {
            return Endpoint.ClearProductSort(storeKey, categoryId);
        }

        public ProductStudentData GetProductStudentData(string studentKey, string productKey, ITicketList<TicketListItem> ticketList)
        {
            // The ticket list goes to the endpoint unchanged; only the returned student data is
            // mapped.
            return Mapper.Map<MobileProductStudent, ProductStudentData>(Endpoint.GetProductStudentData(studentKey, productKey, ticketList));
            
        }
    }
}
