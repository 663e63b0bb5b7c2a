// Stand-in for Xamarin.Forms' Android ticker (the frame clock that drives animations): a timer that signals about
// sixty times a second on the host's main thread while animations run.
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.Host
{
    public class HostTicker : Ticker
    {
        private readonly MainLoop _loop;
        private Timer _timer;

        public HostTicker(MainLoop loop) => _loop = loop;

        protected override void EnableTimer()
        {
            _timer?.Dispose();
            _timer = new Timer(_ => _loop.PostTimer(() => SendSignals(-1)), null, 16, 16);
        }

        protected override void DisableTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }
}
