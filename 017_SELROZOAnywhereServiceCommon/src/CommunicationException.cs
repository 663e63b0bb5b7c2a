/*
 * A separate exception type to catch; its three constructors just forward message and inner
 * exception to Exception.
 */
using System;

namespace SELROZO.Anywhere.Service.Common
{
    public class CommunicationException : Exception
    {
        public CommunicationException() : base() { }
        public CommunicationException(string message) : base(message) { }
        public CommunicationException(string message, Exception innerException) : base(message, innerException) { }
    }
}
