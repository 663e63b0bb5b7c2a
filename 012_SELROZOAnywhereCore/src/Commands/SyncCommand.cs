/*
 * Synchronous ICommand implementations: an untyped base that wraps an Action<object> and an
 * optional predicate, and a typed subclass that validates the parameter before casting it. Every
 * constructor reduces to the single Action<object> stored in _execute, and the typed Execute(T)
 * calls that same delegate. CanExecuteChanged uses weak subscriptions and fires only through
 * RaiseCanExecuteChanged.
 */
using SELROZO.Anywhere.Core.Interfaces;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Commands
{
    /// <summary>
    /// Synchronous command typed.
    /// </summary>
    public class SyncCommand<T> : SyncCommand, ICommand<T>
    {
        #region Lifecycle

        /// <summary>
        /// The wrapper calls CommandUtils.IsValidCommandParameter&lt;T&gt;, which throws on a
        /// parameter of the wrong type or on null for a non-nullable value type, so the cast cannot
        /// fail. The lambda only captures execute, so the null check in the body still runs before
        /// any call.
        /// </summary>
        public SyncCommand(Action<T> execute)
            : base(o =>
            {
                if (CommandUtils.IsValidCommandParameter<T>(o))
                {
                    execute((T)o);
                }
            })
        {
            if (execute == null)
            {
                throw new ArgumentNullException(nameof(execute));
            }
        }

        /// <summary>
        /// The predicate validates before casting as well. For example, CanExecute("x") on a
        /// SyncCommand&lt;int&gt; throws InvalidCommandParameterException instead of returning
        /// false.
        /// </summary>
        public SyncCommand(Action<T> execute, Func<T, bool> canExecute)
            : base(o =>
            {
                if (CommandUtils.IsValidCommandParameter<T>(o))
                {
                    execute((T)o);
                }
            }, o => CommandUtils.IsValidCommandParameter<T>(o) && canExecute((T)o))
        {
            if (execute == null)
            {
                throw new ArgumentNullException(nameof(execute));
            }

            if (canExecute == null)
            {
                throw new ArgumentNullException(nameof(canExecute));
            }
        }

        #endregion

        #region Public Methods

        public void Execute(T parameter)
        {
            // Boxes the value into the stored Action<object>, so it passes through the same
            // validating wrapper as ICommand.Execute.
            _execute(parameter);
        }

        #endregion
    }

    /// <summary>
    /// Synchronous command.
    /// </summary>
    public class SyncCommand : ICommand
    {
        #region Member Variables

        /// <summary>
        /// Null means CanExecute returns true.
        /// </summary>
        private readonly Func<object, bool> _canExecute;
        protected readonly Action<object> _execute;
        private readonly WeakEventManager _weakEventManager = new WeakEventManager();
        #endregion

        #region Lifecycle

        public SyncCommand(Action<object> execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        /// <summary>
        /// The lambda defers calling execute, so a null action is caught in the constructor body.
        /// </summary>
        public SyncCommand(Action execute)
            : this(o => execute())
        {
            if (execute == null)
            {
                throw new ArgumentNullException(nameof(execute));
            }
        }

        /// <summary>
        /// canExecute may be null, in which case the command is always executable.
        /// </summary>
        public SyncCommand(Action<object> execute, Func<object, bool> canExecute)
            : this(execute)
        {
            _canExecute = canExecute;
        }

        public SyncCommand(Action execute, Func<bool> canExecute)
            : this(o => execute())
        {
            if (execute == null)
            {
                throw new ArgumentNullException(nameof(execute));
            }

            // A null predicate is allowed and leaves _canExecute null.
            if (canExecute != null)
            {
                _canExecute = o => canExecute();
            }
        }

        #endregion

        #region ICommand

        /// <summary>
        /// Invokes the predicate on every call; no result is cached.
        /// </summary>
        public bool CanExecute(object parameter) => _canExecute?.Invoke(parameter) ?? true;

        /// <summary>
        /// Event Raised when CanExecute is determined.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add => _weakEventManager.AddEventHandler(value);
            remove => _weakEventManager.RemoveEventHandler(value);
        }

        public void Execute(object parameter) => _execute(parameter);

        public void RaiseCanExecuteChanged() => _weakEventManager.HandleEvent(this, EventArgs.Empty, nameof(CanExecuteChanged));

        #endregion
    }
}
