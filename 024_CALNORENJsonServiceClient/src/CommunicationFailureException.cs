using System;

namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// The service could not be reached; a timeout is given as a <see cref="TimeoutException"/> inner exception.
    /// </summary>
    public class CommunicationFailureException : Exception
    {
        public CommunicationFailureException()
        {
        }

        public CommunicationFailureException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
