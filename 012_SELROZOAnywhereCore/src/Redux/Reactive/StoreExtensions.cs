/*
 * Adapters over the store's StateChanged event. One exposes state changes as an Rx observable, and
 * the other passes each new state to a callback.
 */
using System;
using System.Reactive.Linq;

namespace SELROZO.Anywhere.Core.Redux.Reactive
{
    public static class StoreExtensions
    {
        public static IObservable<T> ObserveState<T>(this IStore<T> store)
        {
            // Each event reads a fresh GetState. Disposing the subscription detaches its handler.
            return Observable.FromEvent(h => store.StateChanged += h, h => store.StateChanged -= h)
                .Select(_ => store.GetState());
        }

        public static void Subscribe<TState>(this IStore<TState> store, Action<TState> listener) =>
            store.StateChanged += () => listener(store.GetState());
    }
}
