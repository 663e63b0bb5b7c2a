// Stand-in for Xamarin.CommunityToolkit (not served by any registry here): an event manager that holds its handlers
// weakly, by event name, and calls the live ones when the event is raised.
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Xamarin.CommunityToolkit.Helpers
{
    public class DelegateWeakEventManager
    {
        private readonly Dictionary<string, List<(WeakReference Target, MethodInfo Method)>> _handlers = new Dictionary<string, List<(WeakReference, MethodInfo)>>();

        public void AddEventHandler(Delegate handler, [CallerMemberName] string eventName = "")
        {
            // A null handler is silently ignored here, unlike Xamarin.CommunityToolkit, which
            // throws ArgumentNullException. A blank event name is also accepted here, where the
            // toolkit throws for it.
            if (handler == null)
                return;
            lock (_handlers)
            {
                if (!_handlers.TryGetValue(eventName, out var list))
                    _handlers[eventName] = list = new List<(WeakReference, MethodInfo)>();
                list.Add((handler.Target == null ? null : new WeakReference(handler.Target), handler.Method));
            }
        }

        public void RemoveEventHandler(Delegate handler, [CallerMemberName] string eventName = "")
        {
            if (handler == null)
                return;
            lock (_handlers)
            {
                if (_handlers.TryGetValue(eventName, out var list))
                    list.RemoveAll(h => h.Method == handler.Method && h.Target?.Target == handler.Target);
            }
        }

        public void HandleEvent(object sender, object eventArgs, string eventName)
        {
            List<(WeakReference Target, MethodInfo Method)> live;
            lock (_handlers)
            {
                if (!_handlers.TryGetValue(eventName, out var list))
                    return;
                list.RemoveAll(h => h.Target != null && !h.Target.IsAlive);
                live = list.ToList();
            }
            foreach (var (target, method) in live)
            {
                var instance = target?.Target;
                if (target == null || instance != null)
                    method.Invoke(instance, new[] { sender, eventArgs });
            }
        }
    }
}
