/*
 * Wraps an async delegate as a typed Xamarin.Forms command. The ICommand entry points check that
 * the parameter fits T before casting it. CanExecute defers to the optional predicate and is true
 * when there is none. Execute starts the task fire-and-forget and hands exceptions to the optional
 * handler. CanExecuteChanged subscribers are held by a WeakEventManager, and
 * RaiseCanExecuteChanged notifies them.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using SELROZO.Anywhere.Core.Interfaces;

namespace SELROZO.Anywhere.Core.Commands
{
    public class AsyncCommand<T> : IAsyncCommand<T>
    {
        #region Member Variables

        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;
        private readonly Action<Exception> _onException;
        private readonly bool _continueOnCapturedContext;
        /// <summary>
        /// The weak event manager keeps the command from holding its subscribers, such as views,
        /// alive.
        /// </summary>
        private readonly WeakEventManager _weakEventManager = new WeakEventManager();
        #endregion

        #region Lifecycle

        public AsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, Action<Exception> onException = null, bool continueOnCapturedContext = false)
        {
            // A null execute delegate fails here, at construction, rather than on the first
            // Execute.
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
        public bool CanExecute(T parameter) => _canExecute?.Invoke(parameter) ?? true;


        /// <summary>
        /// Returns false without calling the predicate when CommandUtils rejects the parameter for
        /// T.
        /// </summary>
        bool ICommand.CanExecute(object parameter)
        {
            return CommandUtils
                .IsValidCommandParameter<T>(parameter) && CanExecute((T)parameter);
        }

        /// <summary>
        /// Executes the Asynchronous command.
        /// </summary>
        public Task ExecuteAsync(T parameter)
        {
                // Calling this directly skips CanExecute, and the caller receives the task along
                // with any exception it carries.
                return _execute(parameter);
        }

        public void RaiseCanExecuteChanged() => _weakEventManager.HandleEvent(this, EventArgs.Empty, nameof(CanExecuteChanged));

        void ICommand.Execute(object parameter)
        {
            // A parameter that CommandUtils rejects is ignored and nothing runs.
            if (CommandUtils.IsValidCommandParameter<T>(parameter))
            {
                // Any exception from the task goes to _onException through SafeFireAndForget
                // rather than to the caller of Execute.
                ExecuteAsync((T)parameter).SafeFireAndForget(_onException, _continueOnCapturedContext);
            }
        }
        #endregion


    }
}
