using System;

namespace TinyMessenger
{
    /// <summary>
    /// Handed out by Subscribe; disposing it ends the subscription.
    /// </summary>
    public sealed class TinyMessageSubscriptionToken : IDisposable
    {
        private readonly TinyMessengerHub _hub;

        internal TinyMessageSubscriptionToken(TinyMessengerHub hub)
        {
            _hub = hub;
        }

        public void Dispose()
        {
            _hub.RemoveSubscription(this);
        }
    }
}
