// Stand-in for Realm (Realms.Realm): a small object store kept in the file its configuration names. Every instance on
// one path shares the same rows (RealmStore); writes happen inside a write transaction and reach the file on commit.
using System.Collections.Concurrent;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Realms.Weaving;

namespace Realms
{
    public class Realm : IDisposable
    {
        private const BindingFlags InstanceMembers = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly ConcurrentDictionary<Type, IRealmObjectHelper> _helpers = new ConcurrentDictionary<Type, IRealmObjectHelper>();

        private readonly RealmStore _store;

        private Realm(RealmStore store)
        {
            _store = store;
        }

        public static Realm GetInstance(RealmConfiguration config)
        {
            return new Realm(RealmStore.Open(config.DatabasePath));
        }

        /// <summary>Every instance on one path shares its store, so closing one releases nothing.</summary>
        public void Dispose()
        {
        }

        public Transaction BeginWrite()
        {
            _store.EnterWrite();
            return new Transaction(_store);
        }

        public void Write(Action action)
        {
            using (var transaction = BeginWrite())
            {
                action();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Unlike Realm, whose All returns a live query that the database evaluates and that
        /// reflects later writes, this stub materializes every row once under the lock and returns
        /// a fixed in-memory list, so LINQ runs in memory and later writes are not seen in it.
        /// </summary>
        public IQueryable<T> All<T>() where T : IRealmObjectBase
        {
            lock (_store.Sync)
                return _store.Keys(typeof(T)).Select(key => (T)(object)Materialize(typeof(T), key)).ToList().AsQueryable();
        }

        public T Find<T>(string primaryKey) where T : IRealmObjectBase => FindByPrimaryKey<T>(primaryKey);

        public T Find<T>(long? primaryKey) where T : IRealmObjectBase => FindByPrimaryKey<T>(primaryKey);

        private T FindByPrimaryKey<T>(object primaryKey)
        {
            var property = PrimaryKeyProperty(typeof(T))
                ?? throw new InvalidOperationException($"{typeof(T).Name} has no primary key.");
            lock (_store.Sync)
            {
                var key = _store.FindKey(typeof(T), property.Name, ToToken(primaryKey, false));
                return key == null ? default : (T)(object)Materialize(typeof(T), key.Value);
            }
        }

        /// <summary>
        /// Stores an unmanaged object and makes it managed. With <paramref name="update"/>, an object with the same
        /// primary key is overwritten; without it, one throws.
        /// </summary>
        public T Add<T>(T obj, bool update = false) where T : IRealmObjectBase
        {
            var realmObject = (RealmObject)(object)obj;
            var type = realmObject.GetType();
            var helper = Helper(type);
            lock (_store.Sync)
            {
                EnsureInWrite();
                // Realm returns an object already managed by this realm unchanged; this stub does
                // so only for woven models, and for a plain model it copies the object's
                // properties into its row again.
                if (realmObject.IsManaged)
                {
                    if (!SameStore(realmObject.Realm))
                        throw new InvalidOperationException("The object is managed by another realm.");
                    if (helper == null)
                        StoreProperties(realmObject, realmObject.Accessor.Key, update);
                    return obj;
                }

                long key;
                var primaryKey = PrimaryKeyProperty(type);
                if (primaryKey == null)
                {
                    key = _store.NewRow(type);
                }
                else
                {
                    var value = helper != null && helper.TryGetPrimaryKeyValue(realmObject, out var realmValue)
                        ? realmValue.AsObject()
                        : primaryKey.GetValue(realmObject);
                    var token = ToToken(value, false);
                    var existing = _store.FindKey(type, primaryKey.Name, token);
                    // Realm throws its own exception types here and for writes outside a
                    // transaction (RealmDuplicatePrimaryKeyValueException,
                    // RealmInvalidTransactionException); this stub throws
                    // InvalidOperationException, so a catch written for those types does not catch
                    // it.
                    if (existing != null && !update)
                        throw new InvalidOperationException($"A {type.Name} with primary key '{value}' already exists.");

                    key = existing ?? _store.NewRow(type);
                    _store.Row(type, key)[primaryKey.Name] = token;
                }

                realmObject.Attach(new ManagedAccessor(this, type, key));
                if (helper != null)
                    helper.CopyToRealm(realmObject, update, false);
                else
                    StoreProperties(realmObject, key, update);
            }

            return obj;
        }

        public void Remove(IRealmObjectBase obj)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));

            var accessor = ((RealmObject)obj).Accessor;
            if (accessor == null || !SameStore(accessor.Realm))
                throw new ArgumentException("The object is not managed by this realm.", nameof(obj));

            lock (_store.Sync)
            {
                EnsureInWrite();
                _store.DeleteRow(accessor.Type, accessor.Key);
            }
        }

        internal bool SameStore(Realm other) => other != null && other._store == _store;

        private void EnsureInWrite()
        {
            if (!_store.InWrite)
                throw new InvalidOperationException("Cannot modify managed objects outside of a write transaction.");
        }

        /// <summary>A managed object for a stored row: woven models read the row through their getters, plain ones get it copied in.</summary>
        internal RealmObject Materialize(Type type, long key)
        {
            var helper = Helper(type);
            var realmObject = helper != null
                ? (RealmObject)helper.CreateInstance()
                : (RealmObject)Activator.CreateInstance(type, true);
            // Realm's woven objects read the stored row on every get; a plain model here gets a
            // one-time copy, so later writes to its row are not seen through it.
            if (helper == null)
            {
                foreach (var property in StoredProperties(type))
                    property.SetValue(realmObject, ReadValue(type, key, property.Name));
            }

            realmObject.Attach(new ManagedAccessor(this, type, key));
            return realmObject;
        }

        internal object ReadValue(Type type, long key, string propertyName)
        {
            var propertyType = type.GetProperty(propertyName, InstanceMembers).PropertyType;
            lock (_store.Sync)
            {
                var row = _store.Row(type, key) ?? throw new InvalidOperationException("The object has been removed from the realm.");
                var token = row[propertyName];
                if (token == null || token.Type == JTokenType.Null)
                    return propertyType.IsValueType ? Activator.CreateInstance(propertyType) : null;
                if (typeof(RealmObject).IsAssignableFrom(propertyType))
                    return Materialize(propertyType, (long)token["$link"]);
                return token.ToObject(propertyType);
            }
        }

        internal void WriteValue(Type type, long key, string propertyName, object value, bool unique)
        {
            lock (_store.Sync)
            {
                EnsureInWrite();
                var token = ToToken(value, false);
                if (unique)
                {
                    var holder = _store.FindKey(type, propertyName, token);
                    if (holder != null && holder != key)
                        throw new InvalidOperationException($"A {type.Name} with {propertyName} '{value}' already exists.");
                }

                _store.Row(type, key)[propertyName] = token;
            }
        }

        internal List<long> ReadList(Type type, long key, string propertyName)
        {
            lock (_store.Sync)
            {
                var row = _store.Row(type, key) ?? throw new InvalidOperationException("The object has been removed from the realm.");
                return row[propertyName] is JArray keys ? keys.Select(k => (long)k).ToList() : new List<long>();
            }
        }

        internal void WriteList(Type type, long key, string propertyName, List<long> keys)
        {
            lock (_store.Sync)
            {
                EnsureInWrite();
                _store.Row(type, key)[propertyName] = new JArray(keys);
            }
        }

        /// <summary>The row key of an object for a link, adding it to this realm first when it is unmanaged.</summary>
        internal long KeyOf(RealmObject realmObject, bool update = false)
        {
            if (!realmObject.IsManaged)
                Add(realmObject, update);
            else if (!SameStore(realmObject.Realm))
                throw new InvalidOperationException("The object is managed by another realm.");

            return realmObject.Accessor.Key;
        }

        private JToken ToToken(object value, bool update)
        {
            switch (value)
            {
                case null:
                    return JValue.CreateNull();
                case RealmObject realmObject:
                    return new JObject { ["$link"] = KeyOf(realmObject, update) };
                default:
                    return JToken.FromObject(value);
            }
        }

        /// <summary>Copies a plain (not woven) model's stored properties into its row.</summary>
        private void StoreProperties(RealmObject realmObject, long key, bool update)
        {
            var type = realmObject.GetType();
            var row = _store.Row(type, key);
            foreach (var property in StoredProperties(type))
                row[property.Name] = ToToken(property.GetValue(realmObject), update);
        }

        /// <summary>A plain model stores its auto-properties, except [Ignored] ones.</summary>
        private static IEnumerable<PropertyInfo> StoredProperties(Type type)
        {
            return type.GetProperties(InstanceMembers).Where(p =>
                p.DeclaringType != typeof(RealmObject)
                && !p.IsDefined(typeof(IgnoredAttribute))
                && p.DeclaringType.GetField($"<{p.Name}>k__BackingField", InstanceMembers) != null);
        }

        private static PropertyInfo PrimaryKeyProperty(Type type)
        {
            return type.GetProperties(InstanceMembers).FirstOrDefault(p => p.IsDefined(typeof(PrimaryKeyAttribute)));
        }

        private static IRealmObjectHelper Helper(Type type)
        {
            return _helpers.GetOrAdd(type, t =>
            {
                var woven = t.GetCustomAttribute<WovenAttribute>();
                return woven == null ? null : (IRealmObjectHelper)Activator.CreateInstance(woven.HelperType, true);
            });
        }
    }
}
