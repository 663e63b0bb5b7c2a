/*
 * A fluent builder that runs a view model's work on a thread-pool task while showing a busy
 * indicator, then runs follow-up callbacks on the caller's UI context. Each configuration method
 * stores a callback or flag and returns the same builder, so calling the same method again
 * replaces the earlier value. Execute must come last and requires Do. Exceptions from the work are
 * logged and shown through the shared HandleException; when not rethrown, OnError receives them
 * and the success callbacks are skipped. Finally and the clearing of the busy indicator run at the
 * end of the chain.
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
    public class AsyncBuilder : AsyncBuilderBase
    {
        private Action _doAction;
        private Action<Exception> _onError;
        /// <summary>
        /// This is the builder's own token source, cancelled on communication and authentication
        /// failures; its token is the default value of _token.
        /// </summary>
        private readonly CancellationTokenSource _tokenSource;
        private CancellationToken _token;

        private bool _rethrowOnException;
        private bool _suppressDialogMessages;

        private bool _showMainLoading = true;
        private string _loadingText = "Loading...";

        private Action _thenAction;
        private Action _finallyAction;

        private Func<Task> _asyncThenFunc;

        public AsyncBuilder(ViewModelBase vm, IDialogService dialogService) 
            : base(vm, dialogService)
        {
            _tokenSource = new CancellationTokenSource();
            _token = _tokenSource.Token;
        }

        public AsyncBuilder SuppressDialogMessages()
        {
            _suppressDialogMessages = true;
            return this;
        }

        public AsyncBuilder SuppressMainLoading()
        {
            _showMainLoading = false;
            return this;
        }

        public AsyncBuilder RethrowOnException()
        {
            _rethrowOnException = true;
            return this;
        }

        public AsyncBuilder SetCancellationToken(CancellationToken token)
        {
            // This replaces the token that both Task.Run and the success check use, so cancelling
            // _tokenSource inside Execute no longer affects that check.
            _token = token;
            return this;
        }

        public AsyncBuilder SetLoadingMessage(string text)
        {
            _loadingText = text;
            return this;
        }

        public AsyncBuilder Do(Action doAction)
        {
            _doAction = doAction;
            return this;
        }

        public AsyncBuilder Then(Action thenAction)
        {
            _thenAction = thenAction;
            return this;
        }

        /// <summary>
        /// When set, this runs instead of Then, and Execute invokes it without waiting for the task
        /// it returns.
        /// </summary>
        public AsyncBuilder ThenAsync(Func<Task> asyncThenAction)
        {
            _asyncThenFunc = asyncThenAction;
            return this;
        }

        public AsyncBuilder Finally(Action finallyAction)
        {
            _finallyAction = finallyAction;
            return this;
        }

        public AsyncBuilder OnError(Action<Exception> onError)
        {
            _onError = onError;
            return this;
        }

        /// <summary>
        /// The compiler fills callingMember with the caller's name; it goes into the log lines and
        /// into the error properties.
        /// </summary>
        public Task Execute([CallerMemberName] string callingMember = "")
        {
            Exception exception = null;
            bool faulted = false;

            // If we are not on main thread already, we MUST get one.
            // This is because we need to access UI thread for display a busy message.
            TaskScheduler scheduler = (SynchronizationContext.Current != null)
                ? TaskScheduler.FromCurrentSynchronizationContext()
                : TaskScheduler.Current;

            // These extra properties are attached to every error logged through HandleException
            // during this run.
            var mainProps = new Dictionary<string, string>
            {
                {"Class", ViewModel.GetType().Name},
                {"Calling Member", callingMember}
            };

            // The busy state is set on the calling thread before the task starts, so the loading
            // message appears while the work runs.
            SetLoading(_showMainLoading, _loadingText);

            if (_doAction == null) throw new ArgumentNullException(nameof(_doAction));

            // The work runs on the thread pool. _token can only stop the task from starting,
            // because the Do action itself is not given the token.
            return Task.Run(() =>
                        {
                            try
                            {
                                Log.Debug(() => "[" + ViewModel.GetType().Name + " " + callingMember + " Started.]");
                                _doAction();
                                return;
                            }
                            catch (CommunicationFailureException e)
                            {
                                // Communication and authentication failures always pass
                                // suppressDialog as false, so SuppressDialogMessages does not hide
                                // their alerts; they also cancel the builder's token source.
                                exception = e;
                                _tokenSource.Cancel();
                                HandleException(e, mainProps, _rethrowOnException, false);
                                // Busy state is cleared here as well. If HandleException rethrows,
                                // these lines are skipped and the final continuation clears it
                                // instead.
                                SetLoading(false, "Loading...");
                                Log.Debug(() => "[" + ViewModel.GetType().Name + " " + callingMember + " Ended.]");
                            }
                            catch (NotAuthenticatedException e)
                            {
                                exception = e;
                                _tokenSource.Cancel();
                                HandleException(e, mainProps, _rethrowOnException, false);
                                SetLoading(false, "Loading...");
                                Log.Debug(() => "[" + ViewModel.GetType().Name + " " + callingMember + " Ended.]");
                            }
                            catch (Exception e)
                            {
                                exception = e;

                                // If HandleException rethrows under RethrowOnException, loading is
                                // cleared and the exception leaves the task, so faulted and
                                // OnError below are not reached.
                                try
                                {
                                    HandleException(e, mainProps, _rethrowOnException, _suppressDialogMessages);
                                }
                                catch (Exception ex)
                                {
                                    SetLoading(false, "Loading...");
                                    Log.Debug(() => "[" + ViewModel.GetType().Name + " " + callingMember + " Ended.]");
                                    throw ex;
                                }
                            }

                            // This is reached only after a caught exception that was not rethrown;
                            // faulted tells the next continuation to skip the success callbacks.
                            faulted = true;
                            _onError?.Invoke(exception);
                        }, _token)
                        .ContinueWith(async r =>
                        {
                            // This continuation runs on the captured scheduler whatever the
                            // outcome. The success callbacks need both no handled fault and no
                            // cancellation on _token, and ThenAsync takes priority over Then.
                            if (!faulted && !_token.IsCancellationRequested)
                            if (_asyncThenFunc == null)
                            {
                                _thenAction?.Invoke();
                            }
                            else
                            {
                                _asyncThenFunc?.Invoke();
                            }
                            // Awaiting the work task carries its fault or cancellation into the
                            // unwrapped chain, so the final step can see it.
                            await r;
                        }, scheduler)
                        .Unwrap()
                        .ContinueWith(f =>
                        {
                            // This step runs after every outcome: Finally first, then the busy
                            // indicator is cleared and the end is logged.
                            _finallyAction?.Invoke();
                            SetLoading(false, "Loading...");
                            Log.Debug(() => "[" + ViewModel.GetType().Name + " " + callingMember + " Ended.]");
                            // A fault is rethrown so that the task returned by Execute ends
                            // faulted rather than completed.
                            if (f.IsFaulted) f.GetAwaiter().GetResult();
                        }, scheduler);
        }
    }
}
