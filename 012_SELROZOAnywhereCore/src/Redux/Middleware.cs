namespace SELROZO.Anywhere.Core.Redux
{
    using System;

    /// <summary>
    /// Dispatch your action.
    /// </summary>
    /// <param name="action">Redux action.</param>
    /// <returns></returns>
    public delegate object Dispatcher(IAction action);

    /// <summary>
    /// Redux middleware.
    /// </summary>
    /// <typeparam name="TState">State object.</typeparam>
    public delegate Func<Dispatcher, Dispatcher> Middleware<TState>(IStore<TState> store);
}
