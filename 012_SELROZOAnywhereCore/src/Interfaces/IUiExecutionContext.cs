using System;
using System.Threading;
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Core.Interfaces
{
    // Fronts Device.BeginInvokeOnMainThread in the event we change frameworks.
    public interface IUiExecutionContext
    {
        bool IsRunningOnUiThread { get; }

        Task RunOnUiThreadAsync(Func<Task> action, CancellationToken cancellationToken);

        void RunOnUiThread(Action action);
    }
}
