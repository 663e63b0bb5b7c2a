// Stand-in for Xamarin.Forms' Android dispatcher (what BindableObject.Dispatcher hands out): every element
// dispatches to the host's main thread.
using Xamarin.Forms;

namespace SELROZO.Anywhere.Host
{
    public class HostDispatcher : IDispatcherProvider, IDispatcher
    {
        public bool IsInvokeRequired => !MainLoop.Current.IsMainThread;

        public void BeginInvokeOnMainThread(Action action) => MainLoop.Current.Post(action);

        public IDispatcher GetDispatcher(object context) => this;
    }
}
