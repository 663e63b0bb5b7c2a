namespace SELROZO.Anywhere.Core.Redux
{
    /// <summary>
    /// Redux reducer.
    /// </summary>
    /// <typeparam name="TState">State object.</typeparam>
    /// <param name="previousState">Previous state.</param>
    /// <param name="action">Current action.</param>
    /// <returns></returns>
    public delegate TState Reducer<TState>(TState previousState, IAction action);
}
