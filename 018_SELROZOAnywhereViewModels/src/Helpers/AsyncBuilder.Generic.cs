/*
 * Runs one piece of work off the UI thread and reports its outcome back to the view model,
 * configured by chained calls before Execute. Execute shows the loading indicator and runs the Do
 * function with Task.Run. Then, on the scheduler captured at the start, it calls Then or ThenAsync
 * with the result, and finally runs Finally, hides the indicator and logs the end. Failures inside
 * the work go to HandleException from AsyncBuilderBase and are replaced by the OnError value, and
 * the success callback is skipped for them. Each setter overwrites its earlier value, so the last
 * Then, OnError or Finally wins.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Common.Interfaces;

namespace SELROZO.Anywhere.ViewModels.Helpers
{
    public class AsyncBuilder<T> : AsyncBuilderBase
    {
        private Func<T> _doFunc;
        private Func<Exception, T> _onError;
        /// <summary>
        /// Owned here and cancelled when a communication or authentication failure is caught; that
        /// also cancels _token unless SetCancellationToken has replaced it.
        /// </summary>
        private readonly CancellationTokenSource _tokenSource;
        private CancellationToken _token;
        private bool _suppressDialogMessages;

        private Action<T> _thenAction;
        private Func<T, Task> _asyncThenFunc;
        private Action _finallyAction;

        private bool _rethrowOnException;

        /// <summary>
        /// Shown by default; SuppressMainLoading only stops it from being shown at the start, and
        /// Execute still hides it at the end.
        /// </summary>
        private bool _showMainLoading = true;
        private string _loadingText = "Loading...";

        public AsyncBuilder(ViewModelBase vm, IDialogService dialogService) 
            : base(vm, dialogService)
        {
            _tokenSource = new CancellationTokenSource();
            _token = _tokenSource.Token;
        }

        public AsyncBuilder<T> SuppressDialogMessages()
        {
            _suppressDialogMessages = true;
            return this;
        }

        public AsyncBuilder<T> SuppressMainLoading()
        {
            _showMainLoading = false;
            return this;
        }

        public AsyncBuilder<T> RethrowOnException()
        {
            _rethrowOnException = true;
            return this;
        }
        
        /// <summary>
        /// Replaces the token given to Task.Run and checked before the success callback; cancelling
        /// it stops Then from running, and stops the work from starting if it is already cancelled.
        /// </summary>
        public AsyncBuilder<T> SetCancellationToken(CancellationToken token)
        {
            _token = token;
            return this;
        }

        public AsyncBuilder<T> SetLoadingMessage(string text)
        {
            _loadingText = text;
            return this;
        }

        public AsyncBuilder<T> Do(Func<T> doFunc)
        {
            _doFunc = doFunc;
            return this;
        }

        public AsyncBuilder<T> Then(Action<T> thenAction)
        {
            _thenAction = thenAction;
            return this;
        }

        public AsyncBuilder<T> ThenAsync(Func<T, Task> asyncThenFunc)
        {
            _asyncThenFunc = asyncThenFunc;
            return this;
        }

        public AsyncBuilder<T> Finally(Action finallyAction)
        {
            _finallyAction = finallyAction;
            return this;
        }

        public AsyncBuilder<T> OnError(Func<Exception, T> onError)
        {
            _onError = onError;
            return this;
        }

        public Task Execute([CallerMemberName] string callingMember = "")
        {
            Exception exception = null;
            bool faulted = false;

            // If we are not on main thread already, we MUST get one.
            // This is because we need to access UI thread for display a busy message.
            TaskScheduler scheduler = (SynchronizationContext.Current != null)
                ? TaskScheduler.FromCurrentSynchronizationContext()
                : TaskScheduler.Current;

            var mainProps = new Dictionary<string, string>
            {
                {"Class", ViewModel.GetType().Name},
                {"Calling Member", callingMember}
            };

            SetLoading(_showMainLoading, _loadingText);

            // Do must be called first; without it this throws synchronously instead of returning a
            // faulted task.
            if (_doFunc == null) throw new ArgumentNullException(nameof(_doFunc));

            return Task.Run<T>(() =>
                        {
                            try
                            {
                                Log.Debug(() => "[" + ViewModel.GetType().Name + " " + callingMember + " Started.]");
                                return _doFunc();
                            }
                            catch (CommunicationFailureException e)
                            {
                                // HandleException gets false as its last argument here, whatever
                                // SuppressDialogMessages set, and the rethrow flag as configured;
                                // the internal token is cancelled as well.
                                exception = e;
                                _tokenSource.Cancel();
                                HandleException(e, mainProps, _rethrowOnException, false);
                                SetLoading(false, "Loading...");
                                Log.Debug(() => "[" + ViewModel.GetType().Name + " " + callingMember + " Ended.]");
                            }
                            catch (NotAuthenticatedException e)
                            {
                                // Authentication failures get false for both flags, so
                                // RethrowOnException and SuppressDialogMessages do not apply to
                                // them.
                                exception = e;
                                _tokenSource.Cancel();
                                HandleException(e, mainProps, false, false);
                            }
                            catch (Exception e)
                            {
                                exception = e;

                                try
                                {
                                    HandleException(e, mainProps, _rethrowOnException, _suppressDialogMessages);
                                }
                                catch (Exception ex)
                                {
                                    // Reached only when HandleException itself throws; the
                                    // indicator is hidden and the exception escapes the work, so
                                    // OnError is not called.
                                    SetLoading(false, "Loading...");
                                    Log.Debug(() => "[" + ViewModel.GetType().Name + " " + callingMember + " Ended.]");
                                    throw ex;
                                }
                            }
                            
                            // Every caught exception that was not rethrown ends here; faulted
                            // marks the run so that the success callback is skipped.
                            faulted = true;

                            // Without OnError the result is default(T), for example null for a
                            // reference type or 0 for an int.
                            _onError = _onError ?? (e => default(T));
                            return _onError(exception);

                        }, _token)
                        .ContinueWith(async r =>
                        {
                            // Rethrows here if the work escaped with an exception, which skips the
                            // success callback and faults this continuation.
                            T result = r.GetAwaiter().GetResult();

                            if (!faulted && !_token.IsCancellationRequested)
                            {
                                // When ThenAsync is set it takes precedence, and Then is not
                                // called.
                                if (_asyncThenFunc == null)
                                {
                                    _thenAction?.Invoke(result);
                                }
                                else
                                {
                                    _asyncThenFunc?.Invoke(result);
                                }
                            }
                            return r;
                        }, scheduler)
                        .Unwrap()
                        .ContinueWith(f =>
                        {
                            // Runs after every outcome of the earlier steps, then rethrows a fault
                            // so that the task returned by Execute faults too.
                            _finallyAction?.Invoke();
                            SetLoading(false, "Loading...");
                            Log.Debug(() => "[" + ViewModel.GetType().Name + " " + callingMember + " Ended.]");
                            if (f.IsFaulted) f.GetAwaiter().GetResult();
                        }, scheduler);
        }


    }
}
