/*
 * An Exception subclass offering the three usual constructors, which pass message and inner
 * exception straight to Exception; the terminal send path rethrows it unchanged.
 */
using System;

namespace CALNOREN.Card.Reader.PAX.Client
{
    public class CommunicationFailureException : Exception
    {
        public CommunicationFailureException()
        {
        }

        public CommunicationFailureException(string message)
        : base(message)
        {
        }

        public CommunicationFailureException(string message, Exception innerException)
        : base(message, innerException)
        {
        }
    }
}
