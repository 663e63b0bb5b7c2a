/*
 * Exception for a command parameter of the wrong type. Each constructor builds its message through
 * the CreateErrorMessage overload that matches whether the received type is known, and can also
 * wrap an inner exception.
 */
using System;

namespace SELROZO.Anywhere.Core.Exceptions
{
    public class InvalidCommandParameterException : Exception
    {
        public InvalidCommandParameterException(Type expectedType, Type actualType, Exception innerException) : base(CreateErrorMessage(expectedType, actualType), innerException)
        {

        }

        public InvalidCommandParameterException(Type expectedType, Exception innerException) : base(CreateErrorMessage(expectedType), innerException)
        {

        }

        public InvalidCommandParameterException(Type expectedType, Type actualType) : base(CreateErrorMessage(expectedType, actualType))
        {

        }

        public InvalidCommandParameterException(Type expectedType) : base(CreateErrorMessage(expectedType))
        {

        }

        /// <summary>
        /// Example: expected System.Int32 and received System.String gives "Invalid type for
        /// parameter. Expected Type: System.Int32, but received Type: System.String".
        /// </summary>
        static string CreateErrorMessage(Type expectedType, Type actualType)
        {
            return $"Invalid type for parameter. Expected Type: {expectedType}, but received Type: {actualType}";
        }

        /// <summary>
        /// Used when only the expected type is known.
        /// </summary>
        static string CreateErrorMessage(Type expectedType)
        {
            return $"Invalid type for parameter. Expected Type {expectedType}";
        }
    }
}
