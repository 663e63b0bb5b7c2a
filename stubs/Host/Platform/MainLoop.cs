// Stand-in for the Android main (UI) thread's looper: one thread runs every posted action in order; a
// SynchronizationContext on that thread brings awaits back to it, as on Android's UI thread.
using System.Collections.Concurrent;
using System.Diagnostics;

namespace SELROZO.Anywhere.Host
{
    public class MainLoop
    {
        private readonly BlockingCollection<(Action Action, bool IsTimer)> _queue = new BlockingCollection<(Action, bool)>();
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private long _lastWork;
        private int _pending;

        public static MainLoop Current { get; private set; }

        public Thread Thread { get; }

        /// <summary>
        /// Makes the calling thread the main thread; it runs the posted actions once Run is called.
        /// </summary>
        public MainLoop()
        {
            Thread = Thread.CurrentThread;
            Current = this;
            SynchronizationContext.SetSynchronizationContext(new MainLoopSynchronizationContext(this));
        }

        public bool IsMainThread => Thread.CurrentThread == Thread;

        /// <summary>
        /// True when no work is queued or running and none ran for the given time (timer ticks don't count).
        /// </summary>
        public bool IsIdleFor(TimeSpan quiet) => Volatile.Read(ref _pending) == 0 && _clock.ElapsedMilliseconds - Interlocked.Read(ref _lastWork) >= quiet.TotalMilliseconds;

        public void Post(Action action) => Post(action, false);

        public void PostTimer(Action action) => Post(action, true);

        private void Post(Action action, bool isTimer)
        {
            if (!isTimer)
            {
                Interlocked.Increment(ref _pending);
            }

            if (!_queue.TryAdd((action, isTimer)))
            {
                if (!isTimer)
                {
                    Interlocked.Decrement(ref _pending);
                }
            }
        }

        public void Quit() => _queue.CompleteAdding();

        public void Run()
        {
            foreach (var (action, isTimer) in _queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine($"! unhandled on the main thread: {ex}");
                }
                finally
                {
                    if (!isTimer)
                    {
                        Interlocked.Exchange(ref _lastWork, _clock.ElapsedMilliseconds);
                        Interlocked.Decrement(ref _pending);
                    }
                }
            }
        }

        private class MainLoopSynchronizationContext : SynchronizationContext
        {
            private readonly MainLoop _loop;

            public MainLoopSynchronizationContext(MainLoop loop) => _loop = loop;

            public override void Post(SendOrPostCallback d, object state) => _loop.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_loop.IsMainThread)
                {
                    d(state);
                    return;
                }

                using var done = new ManualResetEventSlim();
                _loop.Post(() =>
                {
                    try
                    {
                        d(state);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
