/*
 * Tests whether a type derives from or implements another type, including generic definitions and
 * closed generics. It walks the child's base-type chain and compares generic definitions and
 * arguments at each step.
 */
namespace SELROZO.Anywhere.Core
{
    using System;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Allows One to Query Something in its Reflexion
    /// </summary>
    public static class ReflexionExtension
    {
        public static bool IsSubClassOfGeneric(this Type child, Type parent)
        {
            // A type is never reported as its own subclass.
            if (child == parent)
            {
                return false;
            }

            if (child.IsSubclassOf(parent))
            {
                return true;
            }

            var parameters = parent.GetGenericArguments();
            // Chooses the mode. The flag is true when parent has no generic arguments or its first
            // argument lacks BeforeFieldInit, and then only definitions are compared, also through
            // implemented interfaces.
            var isParameterLessGeneric = !(parameters != null && parameters.Length > 0 &&
                                           ((parameters[0].Attributes & TypeAttributes.BeforeFieldInit) == TypeAttributes.BeforeFieldInit));

            while (child != null && child != typeof(object))
            {
                var cur = GetFullTypeDefinition(child);
                if (parent == cur || (isParameterLessGeneric && cur.GetInterfaces().Select(i => GetFullTypeDefinition(i)).Contains(GetFullTypeDefinition(parent))))
                {
                    return true;
                }
                else if (!isParameterLessGeneric)
                {
                    // With argument checks, a class match needs both the definitions' parameters
                    // and the actual arguments to pass VerifyGenericArguments; otherwise each
                    // interface of child sharing parent's definition is checked.
                    if (GetFullTypeDefinition(parent) == cur && !cur.IsInterface)
                    {
                        if (VerifyGenericArguments(GetFullTypeDefinition(parent), cur))
                            if (VerifyGenericArguments(parent, child))
                                return true;
                    }
                    else
                    {
                        foreach (var item in child.GetInterfaces().Where(i => GetFullTypeDefinition(parent) == GetFullTypeDefinition(i)))
                        {
                            if (VerifyGenericArguments(parent, item))
                                return true;
                        }
                    }
                }

                // Moves up one base type per pass; reaching object or null ends the walk with
                // false.
                child = child.BaseType;
            }

            return false;
        }

        private static Type GetFullTypeDefinition(Type type)
        {
            return type.IsGenericType ? type.GetGenericTypeDefinition() : type;
        }

        private static bool VerifyGenericArguments(Type parent, Type child)
        {
            var childArguments = child.GetGenericArguments();
            var parentArguments = parent.GetGenericArguments();

            // Arguments match when assembly, name and namespace are equal, or when the child's
            // argument subclasses the parent's. If the counts differ, nothing is compared and the
            // result is true.
            if (childArguments.Length == parentArguments.Length)
            {
                for (int i = 0; i < childArguments.Length; i++)
                {
                    if (childArguments[i].Assembly != parentArguments[i].Assembly || childArguments[i].Name != parentArguments[i].Name || childArguments[i].Namespace != parentArguments[i].Namespace)
                        if (!childArguments[i].IsSubclassOf(parentArguments[i]))
                            return false;
                }
            }

            return true;
        }
    }
}
