using System;

namespace TinyMessenger
{
    /// <summary>
    /// Handed out by Subscribe; disposing it ends the subscription.
    /// </summary>
    public sealed class TinyMessageSubscriptionToken : IDisposable
    {
        private readonly TinyMessengerHub _hub;

        internal TinyMessageSubscriptionToken(TinyMessengerHub hub, Type messageType)
        {
            _hub = hub;
            MessageType = messageType;
        }

        /// <summary>
        /// The message type the subscription is for.
        /// </summary>
        public Type MessageType { get; }

        public void Dispose()
        {
            _hub.RemoveSubscription(this);
        }
    }
}
