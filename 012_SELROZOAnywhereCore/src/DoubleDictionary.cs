namespace SELROZO.Anywhere.Core
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A one-to-one map that is looked up from either side.
    /// </summary>
    public class DoubleDictionary<TKey1, TKey2> : IEnumerable<KeyValuePair<TKey1, TKey2>>
    {
        private readonly Dictionary<TKey1, TKey2> _forward = new Dictionary<TKey1, TKey2>();
        private readonly Dictionary<TKey2, TKey1> _reverse = new Dictionary<TKey2, TKey1>();

        /// <summary>
        /// Throws ArgumentException, and adds nothing, when either key is already in the map.
        /// </summary>
        public void Add(TKey1 key1, TKey2 key2)
        {
            if (_reverse.ContainsKey(key2))
            {
                throw new System.ArgumentException($"An item with the same key has already been added. Key: {key2}");
            }

            _forward.Add(key1, key2);
            _reverse.Add(key2, key1);
        }

        public bool TryGetValue(TKey1 key1, out TKey2 key2) => _forward.TryGetValue(key1, out key2);

        public bool TryGetValue(TKey2 key2, out TKey1 key1) => _reverse.TryGetValue(key2, out key1);

        public IEnumerator<KeyValuePair<TKey1, TKey2>> GetEnumerator() => _forward.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
