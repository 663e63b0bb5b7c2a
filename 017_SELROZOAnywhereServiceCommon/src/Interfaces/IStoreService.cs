/*
 * Declares store, product group and school searches, each with a paged form and a count. Schools
 * use two GetSchools overloads instead of a separately named paged method.
 */
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Service.Common.Interfaces;

public interface IStoreService
{
    IEnumerable<Store> GetStores(string searchText);

    IEnumerable<Store> GetPagedStores(string searchText, int page, int rowCount);

    int GetStoreCount(string searchText);

    IEnumerable<ProductGroup> GetProductGroups(string searchText, IList<string> storeIds = null, bool invalidateCache = false);

    IEnumerable<ProductGroup> GetPagedProductGroups(string searchText, int page, int rowCount, IList<string> storeIds = null, bool invalidateCache = false);

    int GetProductGroupCount(string searchText, int page, int rowCount);

    IEnumerable<School> GetSchools(string searchText, int page, int rowCount);

    /// <summary>
    /// A call with a single string binds to this overload, and a call with three arguments binds to
    /// the paged one.
    /// </summary>
    IEnumerable<School> GetSchools(string searchText = "");

    int GetSchoolCount(string searchText);
}
