/*
 * Provides TinyIoC with extension methods on Type that return the Type properties of the same
 * names, plus an attribute that marks the constructor the container should build with.
 */
using System;
using System.Reflection;
using System.Linq.Expressions;

#region Reverse Type Extenders

namespace TinyIoC
{
    /// <summary>
    /// Each member is a one-line pass-through, so method-call forms such as type.IsClass() read the
    /// reflection property directly.
    /// </summary>
    static class ReverseTypeExtender
    {
        public static bool IsClass(this Type type) => type.IsClass;
        public static bool IsAbstract(this Type type) => type.IsAbstract;
        public static bool IsInterface(this Type type) => type.IsInterface;
        public static bool IsPrimitive(this Type type) => type.IsPrimitive;
        public static bool IsValueType(this Type type) => type.IsValueType;
        public static bool IsGenericType(this Type type) => type.IsGenericType;
        public static bool IsGenericParameter(this Type type) => type.IsGenericParameter;
        public static bool IsGenericTypeDefinition(this Type type) => type.IsGenericTypeDefinition;
        public static Type BaseType(this Type type) => type.BaseType;
        public static Assembly Assembly(this Type type) => type.Assembly;
    }
}
#endregion

namespace TinyIoC
{
    /// <summary>Constructor to use when building an object - only really valid when used with the TinyIoC container</summary>
    [AttributeUsage(AttributeTargets.Constructor, Inherited = false, AllowMultiple = false)]
    public sealed class TinyIoCConstructorAttribute : Attribute
    {
    }
}
