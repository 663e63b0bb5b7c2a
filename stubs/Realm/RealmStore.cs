// Stand-in for Realm: the open file behind every Realm instance on one path. Objects live in memory as JSON rows
// ({"nextKey": n, "tables": {"Type.FullName": {"key": {"Property": value}}}}) and are saved to the file on commit.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Realms
{
    internal class RealmStore
    {
        private static readonly Dictionary<string, RealmStore> _open = new Dictionary<string, RealmStore>();

        private readonly string _path;
        private readonly SemaphoreSlim _writeGate = new SemaphoreSlim(1, 1);
        private JObject _data;
        private JObject _snapshot;
        private int _writerThread;

        /// <summary>Held around every read or change of the rows.</summary>
        internal readonly object Sync = new object();

        private RealmStore(string path)
        {
            _path = path;
            if (File.Exists(path))
            {
                using (var reader = new JsonTextReader(new StreamReader(path)) { DateParseHandling = DateParseHandling.None })
                    _data = JObject.Load(reader);
            }
            else
            {
                _data = new JObject { ["nextKey"] = 1L, ["tables"] = new JObject() };
            }
        }

        internal static RealmStore Open(string path)
        {
            path = Path.GetFullPath(path);
            lock (_open)
            {
                if (!_open.TryGetValue(path, out var store))
                {
                    store = new RealmStore(path);
                    _open[path] = store;
                }

                return store;
            }
        }

        /// <summary>True on the thread that holds the open write transaction.</summary>
        internal bool InWrite => Volatile.Read(ref _writerThread) == Environment.CurrentManagedThreadId;

        private JObject Table(Type type)
        {
            var tables = (JObject)_data["tables"];
            if (tables[type.FullName] is not JObject table)
            {
                table = new JObject();
                tables[type.FullName] = table;
            }

            return table;
        }

        internal List<long> Keys(Type type) => Table(type).Properties().Select(p => long.Parse(p.Name)).ToList();

        /// <summary>The stored row, or null when there is none with this key.</summary>
        internal JObject Row(Type type, long key) => Table(type)[key.ToString()] as JObject;

        internal long NewRow(Type type)
        {
            var key = (long)_data["nextKey"];
            _data["nextKey"] = key + 1;
            Table(type)[key.ToString()] = new JObject();
            return key;
        }

        internal void DeleteRow(Type type, long key) => Table(type).Remove(key.ToString());

        /// <summary>The key of the first row whose <paramref name="propertyName"/> holds <paramref name="value"/>.</summary>
        internal long? FindKey(Type type, string propertyName, JToken value)
        {
            foreach (var row in Table(type).Properties())
            {
                if (JToken.DeepEquals(row.Value[propertyName], value))
                    return long.Parse(row.Name);
            }

            return null;
        }

        /// <summary>Waits for any other thread's write transaction to end, then opens one for this thread.</summary>
        internal void EnterWrite()
        {
            if (InWrite)
                throw new InvalidOperationException("The realm is already in a write transaction.");

            _writeGate.Wait();
            lock (Sync)
                _snapshot = (JObject)_data.DeepClone();
            Volatile.Write(ref _writerThread, Environment.CurrentManagedThreadId);
        }

        internal void Commit()
        {
            try
            {
                lock (Sync)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_path));
                    var temp = _path + ".tmp";
                    File.WriteAllText(temp, _data.ToString(Formatting.None));
                    File.Move(temp, _path, true);
                }
            }
            finally
            {
                ExitWrite();
            }
        }

        internal void Rollback()
        {
            lock (Sync)
                _data = _snapshot;
            ExitWrite();
        }

        private void ExitWrite()
        {
            _snapshot = null;
            Volatile.Write(ref _writerThread, 0);
            _writeGate.Release();
        }
    }
}
