/*
 * Two exception types for MVVM failures. MvvmSetupException reports setup problems, including a
 * missing container entry named by member, and MvvmException carries a plain message.
 */
using System;
using System.Reflection;

namespace SELROZO.Anywhere.Core.Exceptions
{
    public class MvvmSetupException : Exception
    {
        public MvvmSetupException(string s) : base(s)
        {
        }

        /// <summary>
        /// Only the short Name is used, without a namespace.
        /// </summary>
        public MvvmSetupException(MemberInfo type) : base("Required IoC entry for " + type.Name + " was not found.")
        {
        }
    }
    
    public class MvvmException : Exception
    {
        public MvvmException(string s) : base(s)
        {
        }
    }
}
