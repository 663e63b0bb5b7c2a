/*
 * Navigation view model bases that take an IDataStore in the constructor and expose it read-only.
 * The two-parameter form only adds a TResult type argument and forwards the store.
 */
using SELROZO.Anywhere.Core.Interfaces;

namespace SELROZO.Anywhere.Core.ViewModels
{
    public abstract class DataStoreViewModel<TParameter> : NavigationViewModel
    {
        protected DataStoreViewModel(IDataStore<TParameter> dataStore)
        {
            DataStore = dataStore;
        }

        public IDataStore<TParameter> DataStore { get; }
    }

    public abstract class DataStoreViewModel<TParameter, TResult> : DataStoreViewModel<TParameter>
    {
        protected DataStoreViewModel(IDataStore<TParameter> dataStore)
            : base(dataStore)
        {
        }
    }
}
