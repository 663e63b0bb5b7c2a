/*
 * Reflection helpers on TypeInfo that return a type's interfaces and properties as arrays.
 * GetProperties narrows the property list by BindingFlags, checking the get and set accessors.
 */
using System;
using System.Linq;
using System.Reflection;
namespace CALNOREN.Card.Reader.PAX.Client.Extensions
{
    public static class ReflectionExtensions
    {
        public static Type[] GetInterfaces(this TypeInfo typeInfo)
        {
            return typeInfo.ImplementedInterfaces.ToArray();
        }

        /// <summary>
        /// A missing accessor counts as neither public nor static.
        /// </summary>
        private static bool NullSafeIsPublic(this MethodInfo? info)
        {
            return info != null && info.IsPublic;
        }

        private static bool NullSafeIsStatic(this MethodInfo? info)
        {
            return info != null && info.IsStatic;
        }

        /// <summary>
        /// The default flags are FlattenHierarchy | Public, so inherited public properties are
        /// included. Static properties are kept as well, because neither Instance nor Static is
        /// set.
        /// </summary>
        public static PropertyInfo[] GetProperties(this TypeInfo typeInfo)
        {
            return GetProperties(typeInfo, BindingFlags.FlattenHierarchy | BindingFlags.Public);
        }

        public static PropertyInfo[] GetProperties(this TypeInfo typeInfo, BindingFlags flags)
        {
            var typeInfoProps = typeInfo.DeclaredProperties;
            // Without FlattenHierarchy only properties declared on this type are searched; with
            // it, GetRuntimeProperties also brings in inherited ones.
            if ((flags & BindingFlags.FlattenHierarchy) == BindingFlags.FlattenHierarchy)
            {
                typeInfoProps = typeInfo.AsType().GetRuntimeProperties();
            }
            // A flag narrows the result only when it is set: Public keeps properties with at least
            // one public accessor, Instance drops any with a static accessor, and Static keeps
            // only those with one. Other flags have no effect; for example, NonPublic alone
            // returns the declared properties unfiltered.
            return
                typeInfoProps.Select(property => new { property, getMethod = property.GetMethod })
                .Select(property => new { property.property, property.getMethod, setMethod = property.property.SetMethod })
                .Where(property => property.getMethod != null || property.setMethod != null)
                .Where(property => (flags & BindingFlags.Public) != BindingFlags.Public || (NullSafeIsPublic(property.getMethod) || NullSafeIsPublic(property.setMethod)))
                .Where(property => (flags & BindingFlags.Instance) != BindingFlags.Instance || !(NullSafeIsStatic(property.getMethod) || NullSafeIsStatic(property.setMethod)))
                .Where(property => (flags & BindingFlags.Static) != BindingFlags.Static || (NullSafeIsStatic(property.getMethod) || NullSafeIsStatic(property.setMethod)))
                .Select(property => property.property)
                .ToArray();
        }
    }
}
