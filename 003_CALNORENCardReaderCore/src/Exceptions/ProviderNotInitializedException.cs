using System;

namespace CALNOREN.Card.Reader.Core.Exceptions
{
    /// <summary>
    /// Custom exception indicating that the provider has not been initialized.
    /// </summary>
    public class ProviderNotInitializedException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProviderNotInitializedException"/> class.
        /// </summary>
        public ProviderNotInitializedException() : base("Provider has not been initialized. Please connect device through Bluetooth or Audio service")
        {
        }
    }
}
