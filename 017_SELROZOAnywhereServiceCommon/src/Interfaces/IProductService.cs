/*
 * Declares catalog, product, stock option and web form reads, plus product image, barcode, sort
 * order and cash-drawer writes, in domain types rather than IEndpoint's Mobile types.
 * Xamarin.Forms supplies the ImageSource type returned by UpdateProductImage.
 */
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Service.Common.Interfaces;

public interface IProductService
{
    /// <summary>
    /// Defaults request page 1 with pageSize 10000. The last filter is productGroupIds and the
    /// final flag is clearCache, where IEndpoint uses productGroups and invalidateApiCache at the
    /// same positions, so keep positions aligned when forwarding.
    /// </summary>
    Catalog GetCatalog(
        string searchText = null,
        string barcode = null,
        int page = 1,
        int pageSize = 10000,
        bool districtWide = false,
        IList<string> storeIds = null,
        IList<string> schoolIds = null,
        IList<string> grades = null,
        IList<string> homeRooms = null,
        IList<string> productGroupIds = null,
        bool invalidateCache = false,
        bool clearCache = false);

    /// <summary>
    /// districtWide precedes barcode here, unlike in GetCatalog, and there are no paging
    /// parameters.
    /// </summary>
    int GetProductCount(
        string searchText,
        bool districtWide = false,
        string barcode = null,
        IList<string> storeIds = null,
        IList<string> schoolIds = null,
        IList<string> grades = null,
        IList<string> homeRooms = null,
        IList<string> productGroups = null);

    Product GetProduct(string productKey, bool invalidateCache = false);

    IEnumerable<StockOption> GetStockOptions(string productRef, string studentId = null, string searchText = null);

    int GetStockOptionsCount(string productRef, string studentId = null, string searchText = null);

    IEnumerable<WebForm> GetWebForms(string productRef);

    int GetWebFormCount(string productRef);

    ImageSource UpdateProductImage(Product product, string fileName, string name, string description, byte[] image, bool enableLinkToViewLargerImage);

    /// <summary>
    /// Takes the Product and StockOption objects, where IEndpoint takes productRef and
    /// stockOptionId strings.
    /// </summary>
    IEnumerable<StockOption> UpdateBarcode(Product product, StockOption stockOption, string barcode);
    
    /// <summary>
    /// Takes ProductSummary items, whereas IEndpoint.UpdateProductSort takes MobileProductSort
    /// items.
    /// </summary>
    bool UpdateProductSort(IList<ProductSummary> products, string storeKey, string categoryId);
    
    IEnumerable<ProductSort> GetProductSort(string storeKey, string categoryId);
    
    bool ClearProductSort(string storeKey, string categoryId);

    ProductStudentData GetProductStudentData(string studentKey, string productKey, ITicketList<TicketListItem> ticketList);

    /// <summary>
    /// All three arguments are optional here but required on IEndpoint.
    /// </summary>
    bool RecordOpenCashDrawer(string storeKey = null, string paymentMethodId = null, string providerId = null);
}
