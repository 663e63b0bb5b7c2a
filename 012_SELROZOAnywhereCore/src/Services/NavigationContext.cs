using System.Collections.Generic;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Core.Navigation;

namespace SELROZO.Anywhere.Core.Services
{
    /// <summary>
    /// Storage model for nitty-gritty details.
    /// A repository type to play fast and loose in what is popped, pushed, moved, moused, swiped, striped, whatever!
    /// 
    /// Removes need for constant singleton definition.  Project based singleton define once, use and reuse.
    /// </summary>
    /// <remarks>
    /// This class represents a simple NavigationState manager, you do NOT need it, TinyIoC or an IoC-Container.
    /// However it allows for simpler interaction between VMs and those contained within.
    ///
    /// This doesn't work with Services or anything that makes this class go away.  
    /// Though if this was made a Service, one would be able to manage the lifecycle inj the INavigationViewModel.ShutDown methods calling Pop.
    ///
    /// Multiple instances of this type are still bad, unless you're going to create a local instance for managing a specific process.
    /// A process that doesn't care about state beyond itself will be managed greatly. 
    /// </remarks>
    public sealed class NavigationContext : INavigationContext
    {
        
        /// <summary>
        /// Both stores are static, so every instance, including a local one, reads and changes the
        /// same entries.
        /// </summary>
        private static readonly Dictionary<string, object> ContextStore = new Dictionary<string, object>();

        private static readonly List<NavigationItem> Items = new List<NavigationItem>();

        public List<NavigationItem> NavigationItems => Items;

        public string MainFlyout { get; set; }

        /// <summary>
        /// Stores the parameter under its own Key.
        /// </summary>
        public void Push<T>(T value) where T : IParameter => 
            this.Push(value.Key, value);

        public void Push(string key, object value)
        {
            // Overwrites any value already stored under the key, so the last push wins.
            NavigationContext.ContextStore[key] = value;
        }

        /// <summary>
        /// Unboxing a missing optional value into a value-type T throws instead of returning a
        /// default. A stored value of another type throws InvalidCastException.
        /// </summary>
        public T Pop<T>(string key, bool optional = false) => (T) this.Pop(key, optional);

        public object Pop(string key, bool optional = false)
        {
            // Peek runs first, so a missing required key throws before anything is removed.
            var value = this.Peek(key, optional);
            NavigationContext.ContextStore.Remove(key);
            return value;
        }

        public T Peek<T>(string key, bool optional = false) => 
            (T) this.Peek(key, optional);

        public object Peek(string key, bool optional = false)
        {
            var found = NavigationContext.ContextStore.ContainsKey(key);
            if (found)
            {
                // A stored null comes back exactly like a missing optional key.
                return NavigationContext.ContextStore[key];
            }

            if (optional)
            {
                return null!;
            }

            throw new KeyNotFoundException();
        }
    }
}
