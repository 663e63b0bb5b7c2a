/*
 * A parameterless exception type with no message or extra data of its own.
 */
using System;

namespace SELROZO.Anywhere.Common.Exceptions
{
    public class PaxCommunicationException : Exception
    {
        public PaxCommunicationException() : base()
        {

        }
    }
}
