namespace SELROZO.Anywhere.Core
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Argument guards.
    /// </summary>
    public static class Chk
    {
        /// <summary>
        /// Returns the value, or throws ArgumentNullException naming the expression when it is null.
        /// </summary>
        public static T Null<T>(T value, [CallerArgumentExpression(nameof(value))] string name = null) where T : class
        {
            return value ?? throw new ArgumentNullException(name);
        }
    }
}
