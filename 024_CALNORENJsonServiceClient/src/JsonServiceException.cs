using System;

namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// The service answered with a non-success status (or an unreadable body).
    /// </summary>
    public class JsonServiceException : Exception
    {
        public JsonServiceException(string message)
            : base(message)
        {
        }
    }
}
