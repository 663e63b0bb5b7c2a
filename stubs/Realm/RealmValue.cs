// Stand-in for Realm (Realms.RealmValue): one stored value, as the woven getters and setters pass it.
namespace Realms
{
    public readonly struct RealmValue
    {
        private readonly object _value;

        private RealmValue(object value)
        {
            _value = value;
        }

        internal object AsObject() => _value;

        /// <summary>
        /// A null value gives the target type's default here (0, false or a zero DateTimeOffset),
        /// while Realm throws when a null RealmValue is cast to a non-nullable type.
        /// </summary>
        private T As<T>() => _value == null ? default : (T)_value;

        public static implicit operator RealmValue(string value) => new RealmValue(value);
        public static implicit operator RealmValue(int value) => new RealmValue(value);
        public static implicit operator RealmValue(long value) => new RealmValue(value);
        public static implicit operator RealmValue(bool value) => new RealmValue(value);
        public static implicit operator RealmValue(DateTimeOffset value) => new RealmValue(value);
        public static implicit operator RealmValue(DateTimeOffset? value) => new RealmValue(value);
        public static implicit operator RealmValue(RealmObject value) => new RealmValue(value);

        public static explicit operator string(RealmValue value) => value.As<string>();
        public static explicit operator int(RealmValue value) => value.As<int>();
        public static explicit operator long(RealmValue value) => value.As<long>();
        public static explicit operator bool(RealmValue value) => value.As<bool>();
        public static explicit operator DateTimeOffset(RealmValue value) => value.As<DateTimeOffset>();
        public static explicit operator DateTimeOffset?(RealmValue value) => value.As<DateTimeOffset?>();
        public static explicit operator RealmObject(RealmValue value) => value.As<RealmObject>();

        internal static RealmValue From(object value) => new RealmValue(value);
    }
}
