/*
 * Asynchronous store contract for TData items. Add, update and delete return success flags. Lookup
 * works by string id or by a caller filter that picks one item from the whole set. Listing can
 * force a refresh or be narrowed by a filter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Core.Interfaces
{
	public interface IDataStore<TData>
	{
		Task<bool> AddAsync(TData item);
		Task<bool> UpdateAsync(TData item);
		Task<bool> DeleteAsync(string id);
		Task<bool> DeleteAsync(Func<IEnumerable<TData>, TData> filter);
		Task<TData> GetAsync(string id);
		Task<TData> GetAsync(Func<IEnumerable<TData>, TData> filter);
		Task<IEnumerable<TData>> AllAsync(bool forceRefresh = false);
		Task<IEnumerable<TData>> AllAsync(Func<IEnumerable<TData>, IEnumerable<TData>> filter, bool forceRefresh = false);
	}
}
