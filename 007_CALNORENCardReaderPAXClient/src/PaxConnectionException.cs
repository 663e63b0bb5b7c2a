/*
 * Declares an exception type whose only constructor takes no arguments, so instances carry the
 * default message.
 */
using System;
namespace CALNOREN.Card.Reader.PAX.Client
{
    public class PaxConnectionException : Exception
    {
        public PaxConnectionException() { }
    }
}
