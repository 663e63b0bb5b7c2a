/*
 * ICommand implementation that runs a task-returning delegate, which takes either no argument or
 * the command parameter. It also accepts an optional can-execute predicate and an optional
 * exception callback. CanExecuteChanged subscribers are held by Xamarin.Forms' WeakEventManager
 * and notified only when RaiseCanExecuteChanged is called. ICommand.Execute awaits inside an async
 * void method and sends exceptions to the callback when one was supplied. The ExecuteAsync
 * overloads return the task, so their callers observe faults themselves.
 */
using SELROZO.Anywhere.Core.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Commands
{
    /// <summary>
    /// Async command.
    /// </summary>
    public class AsyncCommand : IAsyncCommand
    {
        #region Member Variables

        /// <summary>
        /// Only one of these two delegates is set, depending on which constructor ran; the execute
        /// paths test which one is non-null.
        /// </summary>
        private readonly Func<Task> _execute;
        private readonly Func<object, Task> _execute2;
        private readonly Func<object, bool> _canExecute;
        private readonly Action<Exception> _onException;
        private readonly bool _continueOnCapturedContext;
        /// <summary>
        /// Weak subscriptions let bound views be garbage-collected without unsubscribing from
        /// CanExecuteChanged.
        /// </summary>
        private readonly WeakEventManager _weakEventManager = new WeakEventManager();
        #endregion

        #region Lifecycle

        public AsyncCommand(Func<object, Task> execute, Func<object, bool> canExecute = null, Action<Exception> onException = null, bool continueOnCapturedContext = false)
        {
            // A null delegate throws at construction rather than at the first execution.
            _execute2 = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
            _onException = onException;
            _continueOnCapturedContext = continueOnCapturedContext;
        }

        public AsyncCommand(Func<Task> execute, Func<object, bool> canExecute = null, Action<Exception> onException = null, bool continueOnCapturedContext = false)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
            _onException = onException;
            _continueOnCapturedContext = continueOnCapturedContext;
        }
        #endregion

        #region ICommand

        /// <summary>
        /// Event Raised when CanExecute is determined.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add => _weakEventManager.AddEventHandler(value);
            remove => _weakEventManager.RemoveEventHandler(value);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Determines if the Asynchronous command can be executed.
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        public bool CanExecute(object parameter) => _canExecute?.Invoke(parameter) ?? true;

        /// <summary>
        /// Executes the Asynchronous command.
        /// </summary>
        public Task ExecuteAsync()
        {
            // For a command built with a parameter-taking delegate, this form passes null as the
            // parameter.
            return _execute != null ? _execute() : _execute2(null);
        }

        public void RaiseCanExecuteChanged() => _weakEventManager.HandleEvent(this, EventArgs.Empty, nameof(CanExecuteChanged));

        public async Task ExecuteAsync(object obj)
        {
            // Prefers the parameter-taking delegate. For a parameterless command, obj is ignored.
            await (_execute2 != null ? _execute2(obj) : _execute());
        }

        /// <summary>
        /// Declared async void because ICommand.Execute returns void. With no exception callback
        /// the filter is false, so an exception escapes and is rethrown on the captured
        /// synchronization context.
        /// </summary>
        async void ICommand.Execute(object parameter)
        {
            try
            {
                if (_execute != null)
                    await _execute();

                if (_execute2 != null)
                    await _execute2(parameter);
            }
            catch (Exception ex) when (_onException != null)
            {
                _onException(ex);
            }


        }
        #endregion


    }
}
