// Stand-in for Realm (Realms): the live list a managed object's list property returns, and PopulateCollection, which
// the woven CopyToRealm calls to move an unmanaged list into it.
using System.Collections;

namespace Realms
{
    /// <summary>
    /// Unlike Realm's RealmList, which raises collection-change notifications, this stub raises no
    /// events and reads the stored key list again on every call, so an index taken before another
    /// write may point at a different item.
    /// </summary>
    internal class RealmList<T> : IList<T>
    {
        private readonly ManagedAccessor _owner;
        private readonly string _propertyName;

        internal RealmList(ManagedAccessor owner, string propertyName)
        {
            _owner = owner;
            _propertyName = propertyName;
        }

        internal Realm Realm => _owner.Realm;

        private List<long> Keys() => _owner.Realm.ReadList(_owner.Type, _owner.Key, _propertyName);

        private void Change(Action<List<long>> change)
        {
            var keys = Keys();
            change(keys);
            _owner.Realm.WriteList(_owner.Type, _owner.Key, _propertyName, keys);
        }

        private T Get(long key) => (T)(object)_owner.Realm.Materialize(typeof(T), key);

        public T this[int index]
        {
            get => Get(Keys()[index]);
            set
            {
                var key = _owner.Realm.KeyOf((RealmObject)(object)value);
                Change(keys => keys[index] = key);
            }
        }

        public int Count => Keys().Count;

        public bool IsReadOnly => false;

        public void Add(T item) => Insert(Count, item);

        public void Insert(int index, T item)
        {
            var key = _owner.Realm.KeyOf((RealmObject)(object)item);
            Change(keys => keys.Insert(index, key));
        }

        public void RemoveAt(int index) => Change(keys => keys.RemoveAt(index));

        public bool Remove(T item)
        {
            var index = IndexOf(item);
            if (index < 0)
                return false;

            RemoveAt(index);
            return true;
        }

        public void Clear() => Change(keys => keys.Clear());

        public int IndexOf(T item)
        {
            var accessor = (item as RealmObject)?.Accessor;
            if (accessor == null || !_owner.Realm.SameStore(accessor.Realm))
                return -1;

            return Keys().IndexOf(accessor.Key);
        }

        public bool Contains(T item) => IndexOf(item) >= 0;

        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (var item in this)
                array[arrayIndex++] = item;
        }

        public IEnumerator<T> GetEnumerator() => Keys().Select(Get).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public static class CollectionExtensions
    {
        /// <summary>
        /// Makes <paramref name="target"/>, a managed list, hold the items of <paramref name="source"/>; unmanaged
        /// items are added to the realm first (upserted when <paramref name="update"/>).
        /// </summary>
        public static void PopulateCollection<T>(this IList<T> source, IList<T> target, bool update, bool skipDefaults)
        {
            target.Clear();
            if (source == null)
                return;

            foreach (var item in source)
            {
                if (item is RealmObject realmObject && !realmObject.IsManaged && target is RealmList<T> list)
                    list.Realm.Add(realmObject, update);

                target.Add(item);
            }
        }
    }
}
