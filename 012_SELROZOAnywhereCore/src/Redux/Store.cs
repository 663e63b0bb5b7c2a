using System;
using System.Threading.Tasks;
using TinyMessenger;

namespace SELROZO.Anywhere.Core.Redux
{
    #region IStore

    /// <summary>
    /// A public interface of the store,
    /// only the public methods can be accessed by plugins and web extensions,
    /// they can't access the store's states or replace its reducer.
    /// Usually we only need to access the <code>Dispatch()</code> method by controllers,
    /// or <code>GetState()</code> when we don't cache the state ourselves but get fresh every time,
    /// so putting those main methods here is good for controlling.
    /// </summary>
    public interface IStore<TState>
    {
        /// <summary>
        /// Subscribe to store state changes. The listener will be invoked every time the state changes.
        /// </summary>
        /// <remarks>Recommend implementing a Observable disposable subscription as done in TinyMessenger.</remarks>
        event Action StateChanged;

        /// <summary>
        /// Get current state from the store.
        /// </summary>
        /// <returns></returns>
        TState GetState();

        /// <summary>
        /// Dispatch a new action to update the state in the store.
        /// </summary>
        /// <param name="action">An action contains a type and payload, the reducer function uses this action object to determine how to update the new state</param>
        void Dispatch(IAction action);
    }

    #endregion

    #region IAction

    /// <summary>
    /// The action type is a string, usually it's more convenient to use a pre-defined interface like this rather than declaring it as String every time.
    /// So we can declare all actions and payloads inside classes, we can group them and name it how ever we want.
    /// </summary>
    public interface IAction
    {
        /// <summary>
        /// Type of the action, which is a unique key. (e.g "ADD_ITEM")
        /// By looking at the type, the reducer will know how to update the new state.
        /// </summary>
        string Type { get; }

        /// <summary>
        /// Payload is a map object that contain any number of additional data that need to update the state.
        /// This transfers data from views to the reducer.
        /// </summary>
        object Payload { get; }
    }

    #endregion
    
    #region IAsyncStore

    /// <summary>
    /// A regular store works synchronously, when dispatching actions and update the state.
    /// However, most times we want to carry out async functions like dispatching an action
    /// after an AJAX call or time delay.
    ///
    /// With this interface it's more account for async and await patterns.
    /// </summary>
    public interface IAsyncStore<TState>
    {
        /// <summary>
        /// Subscribe to store state changes. The listener will be invoked every time the state changes.
        /// </summary>
        /// <remarks>Recommend implementing a Observable disposable subscription as done in TinyMessenger.</remarks>
        event Func<Task> StateChanged;

        /// <summary>
        /// Get current state from the store.
        /// </summary>
        /// <returns></returns>
        TState GetState();

        /// <summary>
        /// Dispatch a new action to update the state in the store
        /// before dispatching, it will run through the middleware chain to update the states in plugins,
        /// then dispatch to actions listeners and modules' and add-ons' reducers.
        /// Until the state has been updated, the data will be retrieved by components to update the view,
        /// the promise resolve after all the components are rendered.
        /// </summary>
        /// <param name="action">The Action itself</param>
        /// <returns></returns>
        Task DispatchAsync(IActionAsync action);
    }
    
    #endregion

    #region IActionAsync

    /// <summary>
    /// Async actions are very similar to regular actions, the difference is that updating synchronously or asynchronously.
    /// Also, the actions listeners need to wait until the reducers have been executed to call back.
    /// Last, the promise should resolve after the state changes and the components have been re-rendered.
    /// </summary>
    public interface IActionAsync
    {
        /// <summary>
        /// Type of the action, which is a unique key. (e.g "ADD_ITEM")
        /// By looking at the type, the reducer will know how to update the new state.
        /// </summary>
        string Type { get; }

        /// <summary>
        /// Payload is a map object that contain any number of additional data that need to update the state.
        /// This transfers data from views to the reducer.
        /// </summary>
        object Payload { get; }
    }

    #endregion
}
