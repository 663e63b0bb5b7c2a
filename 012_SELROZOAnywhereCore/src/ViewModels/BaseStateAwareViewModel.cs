/*
 * Generic view model bases that add a bindable CurrentState value to the navigation view model
 * bases, with or without a data-store type; setting it goes through SetProperty.
 */
using SELROZO.Anywhere.Core.Interfaces;

namespace SELROZO.Anywhere.Core.ViewModels
{
    public abstract class BaseStateAwareViewModel<TState> : NavigationViewModel
        where TState : struct
    {
        private TState _currentState;
        public TState CurrentState
        {
            get => _currentState;
            set => SetProperty(ref _currentState, value);
        }
    }

    public abstract class BaseStateAwareViewModel<TData, TState> : NavigationViewModel<TData>
        where TState : struct
    {
        private TState _currentState;
        protected BaseStateAwareViewModel(IDataStore<TData> dataStore) : base(dataStore)
        {

        }

        public TState CurrentState
        {
            get => _currentState;
            set => SetProperty(ref _currentState, value);
        }
    }
}
