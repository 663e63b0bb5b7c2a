using SELROZO.Anywhere.Core.Exceptions;
using System;
using System.Reflection;

namespace SELROZO.Anywhere.Core.Commands
{
    internal static class CommandUtils
    {
        internal static bool IsValidCommandParameter<T>(object o)
        {
            if (o != null)
            {
                // A parameter of the wrong type is a programming error.
                if (!(o is T))
                {
                    throw new InvalidCommandParameterException(typeof(T), o.GetType());
                }

                return true;
            }

            var type = typeof(T);

            // Null is fine for nullable value types.
            if (Nullable.GetUnderlyingType(type) != null)
            {
                return true;
            }

            // Null can't be passed for a plain value type.
            if (type.GetTypeInfo().IsValueType)
            {
                throw new InvalidCommandParameterException(typeof(T));
            }

            return true;
        }
    }
}
