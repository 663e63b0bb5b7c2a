/*
 * Runs a delegate on the thread pool and then passes its result to a continuation. Failures are
 * routed to an error callback, and a finally callback runs in every case. When a timeout in
 * seconds is given, the work is raced against a delay through CancelAfterAsync. A TimeoutException
 * calls onTimeout and is rethrown to the caller. Any other exception, including one from the
 * continuation, goes to onError and is not rethrown.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public static class AsyncWorker
    {
        /// <summary>
        /// Wraps the action in a function that returns true, so the generic overload does the work.
        /// The wrapped continuation ignores that bool.
        /// </summary>
        public static Task DoWorkAsync(Action @do, Action then = null, Action @finally = null, Action<Exception> onError = null, Action onTimeout = null, CancellationToken token = default, int? timeout = null)
        {
            return DoWorkAsync(() =>
            {
                @do();
                return true;
            },
            t => then?.Invoke(),
            @finally, onError, onTimeout, token, timeout);
        }

        /// <summary>
        /// Example: timeout 30 races the work against a 30 second delay. The Task.Run inside gets
        /// no token, so a timeout ends the wait, not the work itself.
        /// </summary>
        public static async Task DoWorkAsync<T>(
            Func<T> @do,
            Action<T> then = null,
            Action @finally = null,
            Action<Exception> onError = null,
            Action onTimeout = null,
            CancellationToken token = default,
            int? timeout = null)
        {
            if (timeout.HasValue)
            {
                try
                {
                    var result = await CancelAfterAsync(c => Task.Run(@do), TimeSpan.FromSeconds(timeout.Value), token);
                    then?.Invoke(result);
                }
                catch (TimeoutException)
                {
                    onTimeout?.Invoke();
                    throw;
                }
                catch (Exception exception)
                {
                    onError?.Invoke(exception);
                }
                finally
                {
                    @finally?.Invoke();
                }
            }
            else
            {
                try
                {
                    var result = await Task.Run(@do, token);
                    // Task.Run's token only prevents a start. This check turns a cancellation that
                    // arrives during the work into an exception, so then is skipped and onError
                    // runs.
                    token.ThrowIfCancellationRequested();
                    then?.Invoke(result);
                }
                catch (Exception exception)
                {
                    onError?.Invoke(exception);
                }
                finally
                {
                    @finally?.Invoke();
                }
            }
        }

        /// <summary>
        /// Same flow as the overload above, except the continuation is asynchronous and awaited.
        /// Its failures therefore also reach onError, or propagate if they are timeouts.
        /// </summary>
        public static async Task DoWorkAsync<T>(
            Func<T> @do,
            Func<T, Task> then = null,
            Action @finally = null,
            Action<Exception> onError = null,
            Action onTimeout = null,
            CancellationToken token = default,
            int? timeout = null)
        {
            if (timeout.HasValue)
            {
                try
                {
                    var result = await CancelAfterAsync(c => Task.Run(@do), TimeSpan.FromSeconds(timeout.Value), token);

                    // With no continuation, a completed task is awaited, so the flow goes straight
                    // to finally.
                    await (then?.Invoke(result) ?? Task.FromResult(default(T)));
                }
                catch (TimeoutException)
                {
                    onTimeout?.Invoke();
                    throw;
                }
                catch (Exception exception)
                {
                    onError?.Invoke(exception);
                }
                finally
                {
                    @finally?.Invoke();
                }
            }
            else
            {
                try
                {
                    var result = await Task.Run(@do, token);
                    token.ThrowIfCancellationRequested();
                    await (then?.Invoke(result) ?? Task.FromResult(default(T)));
                }
                catch (Exception exception)
                {
                    onError?.Invoke(exception);
                }
                finally
                {
                    @finally?.Invoke();
                }
            }
        }

        /// <summary>
        /// The caller's token and the internal timeout token are linked and handed to startTask.
        /// The delay, however, listens only to the internal token, so it is the timeout alone that
        /// decides the race.
        /// </summary>
        public static async Task<T> CancelAfterAsync<T>(Func<CancellationToken, Task<T>> startTask, TimeSpan timeout, CancellationToken cancellationToken)
        {
            using (CancellationTokenSource timeoutCancellation = new CancellationTokenSource())
            using (var combindedCancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, timeoutCancellation.Token))
            {
                var originalTask = startTask(combindedCancellation.Token);

                var delayTask = Task.Delay(timeout, timeoutCancellation.Token);
                var completedTask = await Task.WhenAny(originalTask, delayTask);
                // Cancel timeout to stop either task:
                // - Either the original task completed, so we need to cancel the delay task.
                // - Or the timeout expired, so we need to cancel the original task.
                // Canceling will not affect a task, that is already completed.
                timeoutCancellation.Cancel();
                // Awaiting the finished task rethrows its own exception or cancellation instead of
                // wrapping it.
                if (completedTask == originalTask)
                {
                    // original task completed
                    return await originalTask;
                }
                else
                {
                    // timeout
                    throw new TimeoutException();
                }
            }
        }
    }
}
