/*
 * Runs work on the UI thread, executing it inline when the caller is already on the main thread.
 */
namespace SELROZO.Anywhere.Core
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Interfaces;
    using Xamarin.Essentials;
    using Xamarin.Forms;

    public class PlatformUiContext : IUiExecutionContext
    {
        public bool IsRunningOnUiThread => MainThread.IsMainThread;

        public async Task RunOnUiThreadAsync(Func<Task> action, CancellationToken cancellationToken = default)
        {
            if (MainThread.IsMainThread)
            {
                await action.Invoke();
                return;
            }

            await Device.InvokeOnMainThreadAsync(action);
        }

        public void RunOnUiThread(Action action)
        {
            if (MainThread.IsMainThread)
            {
                action.Invoke();
                return;
            }

            // The action is queued without waiting, so when called off the main thread this
            // returns before the action has run.
            Device.BeginInvokeOnMainThread(action);
        }
    }
}
