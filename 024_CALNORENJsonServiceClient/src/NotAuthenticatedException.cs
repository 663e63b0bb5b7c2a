using System;

namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// The service answered 401 Unauthorized.
    /// </summary>
    public class NotAuthenticatedException : Exception
    {
        public NotAuthenticatedException(string message)
            : base(message)
        {
        }
    }
}
