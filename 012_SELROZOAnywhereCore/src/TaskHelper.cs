/*
 * Runs a unit of work with shared handling. A fluent builder sets start and finish callbacks and
 * the fire-and-forget and UI-thread flags. ExecuteAsync then checks connectivity, awaits the work,
 * logs failures, shows an alert unless a custom handler takes the exception, and returns a Status
 * or Result. Every overload ends in ExecuteAsync<T>(Task<T>), and the untyped ones first wrap
 * their work in a Task<object>.
 */
namespace SELROZO.Anywhere.Core
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Interfaces;
    using Localization;
    using Dravilio.Logging.Common.Interfaces;
    using OperationResult;
    using TinyIoC;
    using Xamarin.Essentials;
    using Xamarin.Forms;

    public class TaskHelper
    {
        private readonly IConnectivityService _connectivityService;
        private readonly IYuleLog _loggingService;
        private Action _whenStarting;
        private Action _whenFinished;
        private bool _fireAndForget;
        private bool _runOnUiThread;

        private TaskHelper()
        {
            // The private constructor forces callers through Create. Both services are resolved
            // here, so they must be registered before the first Create, and the logger receives
            // this type through its "type" parameter.
            _connectivityService = TinyIoCContainer.Current.Resolve<IConnectivityService>();
            _loggingService = TinyIoCContainer.Current.Resolve<IYuleLog>(new NamedParameterOverloads {
                { "type", GetType() }
            });
        }

        public static TaskHelper Create()
        {
            return new TaskHelper();
        }

        public TaskHelper WhenStarting(Action action)
        {
            _whenStarting = action;
            return this;
        }

        public TaskHelper WhenFinished(Action action)
        {
            _whenFinished = action;
            return this;
        }

        public TaskHelper FireAndForget(bool shouldFireAndForget)
        {
            _fireAndForget = shouldFireAndForget;
            return this;
        }

        public TaskHelper RunOnUiThread(bool runOnUiThread)
        {
            _runOnUiThread = runOnUiThread;
            return this;
        }

        public async Task<Status> ExecuteAsync(Action task, Func<Exception, Task<bool>> customErrorHandler = null)
        {
            // ConvertToTask runs the action synchronously here, before WhenStarting and the
            // connectivity check. An exception it throws is held in the returned task and surfaces
            // when that task is awaited.
            var newTask = ConvertToTask(task);
            if (await ExecuteAsync(WrapTaskAsync(newTask), customErrorHandler))
            {
                return Helpers.Ok();
            }

            return Helpers.Error();
        }

        public async Task<Result<T>> ExecuteAsync<T>(Func<T> task, Func<Exception, Task<bool>> customErrorHandler = null)
        {
            // The function likewise runs now, and its value or exception is carried by the task.
            return await ExecuteAsync(ConvertToTask(task), customErrorHandler);
        }

        public async Task<Status> ExecuteAsync(Task task, Func<Exception, Task<bool>> customErrorHandler = null)
        {
            if (await ExecuteAsync(WrapTaskAsync(task), customErrorHandler))
            {
                return Helpers.Ok();
            }

            return Helpers.Error();
        }

        public async Task<Result<T>> ExecuteAsync<T>(Task<T> task, Func<Exception, Task<bool>> customErrorHandler = null)
        {
            // The start callback fires before the connectivity check, so it runs even when
            // offline.
            _whenStarting?.Invoke();

            // Returning here skips the finally block, so WhenFinished is called directly when offline.
            if (!_connectivityService.IsThereInternet)
            {
                _loggingService.Warn(() => "There's no Internet access");
                _whenFinished?.Invoke();
                return Helpers.Error();
            }

            Task<T> newTask = WrapTaskAsync(task);

            try
            {
                try
                {
                    // With the UI-thread flag, the await of the already running task is marshalled
                    // to the main thread; a success becomes an Ok result.
                    return Helpers.Ok(_runOnUiThread ? await RunOnUiThreadAsync(async () => await newTask) : await newTask);
                }
                catch (HttpRequestException httpRequestException)
                {
                    _loggingService.Warn(() => $"{httpRequestException}");
                    // A custom handler returning true means it dealt with the error, and the
                    // generic alert is skipped; a null handler or false shows the alert.
                    if (customErrorHandler == null || !await customErrorHandler(httpRequestException))
                    {
                        await Application.Current.MainPage.DisplayAlert(Resources.Alert_Title_UnexpectedError,
                                                                         Resources.Alert_Message_InternetError,
                                                                         Resources.Alert_OK_OKEllipsis);
                    }
                }
                catch (TaskCanceledException exception)
                {
                    // Cancellation is logged at debug level only, with no alert, and still ends as
                    // an error result.
                    _loggingService.Debug(() => $"{exception}");
                }
                catch (Exception exception)
                {
                    _loggingService.Error(() => "Error", exception);
                    if (customErrorHandler == null || !await customErrorHandler(exception))
                    {
                        await Application.Current.MainPage.DisplayAlert(Resources.Alert_Title_UnexpectedError,
                                                                        Resources.Alert_Message_InternetError,
                                                                        Resources.Alert_OK_OKEllipsis);
                    }
                }
            }
            finally
            {
                // In fire-and-forget mode, WhenFinished is left to the continuation in
                // WrapTaskAsync.
                if (!_fireAndForget)
                {
                    _whenFinished?.Invoke();
                }
            }
            
            // Reached only after a caught exception, because success returns from inside the try.
            return Helpers.Error();
        }

        private static async Task ConvertToTask(Action action)
        {
            action();
            await Task.CompletedTask;
        }

        private static async Task<T> ConvertToTask<T>(Func<T> func)
        {
            return await Task.FromResult(func());
        }

        private static async Task<object> WrapTaskAsync(Task innerTask)
        {
            await innerTask;
            // Returns a fresh object only so untyped work fits the Task<T> path; the untyped
            // overloads use just whether it succeeded.
            return new object();
        }

        private async Task<T> WrapTaskAsync<T>(Task<T> innerTask)
        {
            // In fire-and-forget mode, the finish callback is chained after the inner task, so it
            // fires when the work completes rather than in ExecuteAsync's finally block.
            return !_fireAndForget
                ? await innerTask
                : await Task.Run(async () => await innerTask).ContinueWith(state =>
                {
                    _whenFinished?.Invoke();
                    return state.Result;
                });
        }

        private static async Task<T> RunOnUiThreadAsync<T>(Func<Task<T>> action)
        {
            // On the main thread the function runs inline; otherwise Xamarin.Forms schedules it
            // there and the await yields its result.
            if (MainThread.IsMainThread)
            {
                return await action();
            }

            return await Device.InvokeOnMainThreadAsync(action);
        }
    }
}
