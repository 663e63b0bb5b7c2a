// Stand-in for Realm (Realms.RealmObject): the base of stored models. Unmanaged, a woven model keeps its values in
// its own backing fields; once added to a realm, its woven getters and setters read and write the stored row.
using System.ComponentModel;

namespace Realms
{
    public interface IRealmObjectBase
    {
        bool IsManaged { get; }

        Realm Realm { get; }
    }

    public class RealmObject : IRealmObjectBase, INotifyPropertyChanged
    {
        private ManagedAccessor _accessor;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsManaged => _accessor != null;

        public Realm Realm => _accessor?.Realm;

        internal ManagedAccessor Accessor => _accessor;

        internal void Attach(ManagedAccessor accessor)
        {
            _accessor = accessor;
        }

        protected RealmValue GetValue(string propertyName)
        {
            return RealmValue.From(_accessor.GetValue(propertyName));
        }

        protected void SetValue(string propertyName, RealmValue val)
        {
            _accessor.SetValue(propertyName, val.AsObject(), false);
        }

        protected void SetValueUnique(string propertyName, RealmValue val)
        {
            _accessor.SetValue(propertyName, val.AsObject(), true);
        }

        protected IList<T> GetListValue<T>(string propertyName)
        {
            if (!IsManaged)
                return new List<T>();

            return new RealmList<T>(_accessor, propertyName);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The link between a managed object and its stored row: the realm, the model type and the row key.
    /// </summary>
    public class ManagedAccessor
    {
        internal ManagedAccessor(Realm realm, Type type, long key)
        {
            Realm = realm;
            Type = type;
            Key = key;
        }

        internal Realm Realm { get; }

        internal Type Type { get; }

        internal long Key { get; }

        internal object GetValue(string propertyName)
        {
            return Realm.ReadValue(Type, Key, propertyName);
        }

        internal void SetValue(string propertyName, object value, bool unique)
        {
            Realm.WriteValue(Type, Key, propertyName, value, unique);
        }
    }
}
