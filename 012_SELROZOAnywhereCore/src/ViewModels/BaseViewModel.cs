/*
 * Abstract view model base that resolves a logger for its runtime type from the TinyIoC container,
 * runs work on the main thread, and wraps operations in TaskHelper pipelines. Every ExecuteAsync
 * overload builds the same chain: the fire-and-forget and UI-thread flags, a WhenStarting callback
 * that sets IsBusy to true and a WhenFinished callback that sets it to false, then the operation
 * with an optional error handler. Derived classes must implement IsBusy, since these pipelines
 * write it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SELROZO.Anywhere.Core.Interfaces;
using OperationResult;
using TinyIoC;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.ViewModels
{
    /// <inheritdoc />
    /// <summary>
    /// Base view model class
    /// Will have all base things the view models need.
    /// </summary>
    public abstract class BaseViewModel : Notifier, IUiExecutionContext
    {
        protected BaseViewModel()
        {
            // The named override passes GetType(), so the logger is created for the concrete
            // subclass, not for BaseViewModel. The container must be configured before any view
            // model is constructed.
            Log = TinyIoCContainer.Current.Resolve<Dravilio.Logging.Common.Interfaces.IYuleLog>(new NamedParameterOverloads
            {
                { "type", GetType() }
            });
        }

        /// <inheritdoc />
        public bool IsRunningOnUiThread => MainThread.IsMainThread;

        public async Task RunOnUiThreadAsync(Func<Task> action, CancellationToken cancellationToken = default)
        {
            // On the main thread the action is awaited directly. Otherwise the returned task
            // completes once the action has run on the main thread.
            if (MainThread.IsMainThread)
            {
                await action();
            }
            else
            {
                await Device.InvokeOnMainThreadAsync(action);
            }
        }

        /// <inheritdoc />
        public void RunOnUiThread(Action action)
        {
            // Unlike the async variant, the off-thread branch only queues the action and returns
            // at once, so the caller cannot tell when it has run.
            if (MainThread.IsMainThread)
            {
                action();
            }
            else
            {
                Device.BeginInvokeOnMainThread(action);
            }
        }
        protected Dravilio.Logging.Common.Interfaces.IYuleLog Log { get; }

        protected async Task ExecuteAsync<T>(Func<T> func, bool fireAndForget = false, bool runOnUiThread = false, Func<Exception, Task<bool>> onError = null)
        {
            await TaskHelper.Create()
                .FireAndForget(fireAndForget)
                .RunOnUiThread(runOnUiThread)
                .WhenStarting(() => { IsBusy = true; })
                .WhenFinished(() => { IsBusy = false; })
                .ExecuteAsync(func, onError);
        }

        protected async Task ExecuteAsync(Action operation, bool fireAndForget = false, bool runOnUiThread = false, Func<Exception, Task<bool>> onError = null)
        {
            await TaskHelper.Create()
                .FireAndForget(fireAndForget)
                .RunOnUiThread(runOnUiThread)
                .WhenStarting(()=> { IsBusy = true; })
                .WhenFinished(() => { IsBusy = false; })
                .ExecuteAsync(operation, onError);
        }

        /// <summary>
        /// Returns the Status that TaskHelper produces, while the Action and Func overloads return
        /// a plain Task.
        /// </summary>
        protected async Task<Status> ExecuteAsync(Task operation, bool fireAndForget = false, bool runOnUiThread = false, Func<Exception, Task<bool>> onError = null)
        {
            return await TaskHelper.Create()
                .FireAndForget(fireAndForget)
                .RunOnUiThread(runOnUiThread)
                .WhenStarting(()=> { IsBusy = true; })
                .WhenFinished(() => { IsBusy = false; })
                .ExecuteAsync(operation, onError);
        }

        /// <summary>
        /// Returns the Result&lt;T&gt; that TaskHelper builds around the awaited value.
        /// </summary>
        protected async Task<Result<T>> ExecuteAsync<T>(Task<T> operation, bool fireAndForget = false, bool runOnUiThread = false, Func<Exception, Task<bool>> onError = null)
        {
            return await TaskHelper.Create()
                .FireAndForget(fireAndForget)
                .RunOnUiThread(runOnUiThread)
                .WhenStarting(()=> { IsBusy = true; })
                .WhenFinished(() => { IsBusy = false; })
                .ExecuteAsync(operation, onError);
        }

        public abstract bool IsBusy { get; set; }
    }
}
