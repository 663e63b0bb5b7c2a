using System;

namespace SELROZO.Anywhere.Core.Redux
{
    /// <summary>
    /// Dispatch your action.
    /// </summary>
    /// <param name="action">Redux action.</param>
    /// <returns></returns>
    public delegate object Dispatcher(IAction action);

    /// <summary>
    /// Global Redux store.
    /// </summary>
    /// <typeparam name="TState">State object.</typeparam>
    public interface IStore<TState>
    {
        object Dispatch(IAction action);

        TState GetState();

        event Action StateChanged;
    }

    /// <summary>
    /// Redux middleware.
    /// </summary>
    /// <typeparam name="TState">State object.</typeparam>
    public delegate Func<Dispatcher, Dispatcher> Middleware<TState>(IStore<TState> store);

    /// <summary>
    /// Redux reducer.
    /// </summary>
    /// <typeparam name="TState">State object.</typeparam>
    /// <param name="previousState">Previous state.</param>
    /// <param name="action">Current action.</param>
    /// <returns></returns>
    public delegate TState Reducer<TState>(TState previousState, IAction action);
}
