namespace TinyIoC
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Reflection;

#region SafeDictionary

    public class SafeDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        private readonly object _lock = new object();

        private readonly Dictionary<TKey, TValue> _Dictionary;

        public SafeDictionary()
        {
            this._Dictionary = new Dictionary<TKey, TValue>();
        }

        public SafeDictionary(IEqualityComparer<TKey> comparer)
        {
            this._Dictionary = new Dictionary<TKey, TValue>(comparer);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            lock (this._lock)
            {
                return this._Dictionary.TryGetValue(key, out value);
            }
        }

        public int Count
        {
            get
            {
                lock (this._lock)
                {
                    return this._Dictionary.Count;
                }
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public TValue this[TKey key]
        {
            get
            {
                lock (this._lock)
                {
                    return this._Dictionary[key];
                }
            }

            set
            {
                this.AddUpdateInternal(key, value);
            }
        }

        public ICollection<TKey> Keys
        {
            get
            {
                lock (this._lock)
                {
                    var keys = this._Dictionary.Keys;
                    return new List<TKey>(keys);
                }
            }
        }

        public ICollection<TValue> Values
        {
            get
            {
                lock (this._lock)
                {
                    var vals = this._Dictionary.Values;
                    return new List<TValue>(vals);
                }
            }
        }

        public void Add(TKey key, TValue value)
        {
            lock (this._lock)
            {
                this._Dictionary.Add(key, value);
            }
        }

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            lock (this._lock)
            {
                this._Dictionary.Add(item.Key, item.Value);
            }
        }

        public bool AddOrUpdate(TKey key, TValue value)
        {
            return this.AddUpdateInternal(key, value);
        }

        public void Clear()
        {
            lock (this._lock)
            {
                this._Dictionary.Clear();
            }
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            lock (this._lock)
            {
                return this._Dictionary.Contains(item);
            }
        }

        public bool ContainsKey(TKey key)
        {
            lock (this._lock)
            {
                return this._Dictionary.ContainsKey(key);
            }
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            lock (this._lock)
            {
                foreach (var kvPair in this._Dictionary)
                {
                    array[arrayIndex++] = kvPair;
                }
            }
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            lock (this._lock)
            {
                return this._Dictionary.ToList().GetEnumerator();
            }
        }

        public bool Remove(TKey key)
        {
            lock (this._lock)
            {
                return this._Dictionary.Remove(key);
            }
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            lock (this._lock)
            {
                return ((ICollection<KeyValuePair<TKey, TValue>>)this._Dictionary).Remove(item);
            }
        }

        private bool AddUpdateInternal(TKey key, TValue value)
        {
            lock (this._lock)
            {
                var keyExists = this._Dictionary.ContainsKey(key);

                this._Dictionary[key] = value;

                return !keyExists;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            lock (this._lock)
            {
                return this._Dictionary.ToList().GetEnumerator();
            }
        }
    }
    #endregion

    public enum UnregisteredResolutionActions
    {
        /// <summary>
        /// Attempt to resolve type, even if the type isn't registered.
        /// 
        /// Registered types/options will always take precedence.
        /// </summary>
        AttemptResolve,

        /// <summary>
        /// Fail resolution if type not explicitly registered
        /// </summary>
        Fail,

        /// <summary>
        /// Attempt to resolve unregistered type if requested type is generic
        /// and no registration exists for the specific generic parameters used.
        /// 
        /// Registered types/options will always take precedence.
        /// </summary>
        GenericsOnly
    }

    public enum DuplicateImplementationActions
    {
        /// <summary>
        /// Register new instance, replacing earlier registration
        /// </summary>
        RegisterSingle,

        /// <summary>
        /// Register new instance, keeping earlier registration
        /// </summary>
        RegisterMultiple,

        /// <summary>
        /// Raise an exception
        /// </summary>
        Fail
    }

    public enum NamedResolutionFailureActions
    {
        /// <summary>
        /// Attempt to resolve unregistered type
        /// 
        /// Note: This will always fail if UnregisteredResolutionAction is set to Fail
        /// </summary>
        AttemptUnnamedResolution,

        /// <summary>
        /// Fail resolution
        /// </summary>
        Fail
    }

    /// <summary>
    /// Used to control if deferred/lazy factory created types
    /// are automatically resolved.
    /// </summary>
    public enum AutomaticLazyFactoryActions
    {
        /// <summary>
        /// Attempt to resolve
        /// </summary>
        AttemptResolve,

        /// <summary>
        /// Don't auto resolve
        /// </summary>
        Disable
    }
}
