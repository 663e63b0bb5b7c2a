namespace SELROZO.Anywhere.Core
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Per-type copy helpers, built once per type.
    /// </summary>
    public class TypeHelper
    {
        private static readonly ConcurrentDictionary<Type, TypeHelper> Helpers = new ConcurrentDictionary<Type, TypeHelper>();

        private readonly PropertyInfo[] _properties;

        private TypeHelper(Type type)
        {
            _properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                .ToArray();
            DeepUpdater = UpdateDeep;
        }

        /// <summary>
        /// Copies each public read-write property of the source into the destination. Strings and value
        /// types are copied as they are; an object that can be created anew (a public parameterless
        /// constructor) is copied the same way into a new instance, a list element by element; anything
        /// else is shared.
        /// </summary>
        public Action<object, object> DeepUpdater { get; }

        public static TypeHelper RetrieveHelperForType(Type type) => Helpers.GetOrAdd(type, t => new TypeHelper(t));

        private void UpdateDeep(object destination, object source)
        {
            foreach (var property in _properties)
            {
                property.SetValue(destination, Copy(property.GetValue(source)));
            }
        }

        private static object Copy(object value)
        {
            if (value == null || value is string || value.GetType().IsValueType)
            {
                return value;
            }

            var type = value.GetType();
            if (type.GetConstructor(Type.EmptyTypes) == null)
            {
                return value;
            }

            var copy = Activator.CreateInstance(type);
            if (value is IList list && copy is IList copyList)
            {
                foreach (var item in list)
                {
                    copyList.Add(Copy(item));
                }

                return copy;
            }

            RetrieveHelperForType(type).DeepUpdater(copy, value);
            return copy;
        }
    }
}
