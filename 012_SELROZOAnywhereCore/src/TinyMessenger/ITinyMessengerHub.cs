using System;
using System.Threading.Tasks;

namespace TinyMessenger
{
    /// <summary>
    /// Publishes messages to the subscribers of their type.
    /// </summary>
    public interface ITinyMessengerHub
    {
        /// <summary>
        /// Subscribes the action to messages of TMessage (and of types derived from it) until the token
        /// is disposed or passed to Unsubscribe.
        /// </summary>
        TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Ends the subscription that the token stands for.
        /// </summary>
        void Unsubscribe<TMessage>(TinyMessageSubscriptionToken subscriptionToken) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Delivers the message to each current subscriber, on the caller's thread, before returning.
        /// </summary>
        void Publish<TMessage>(TMessage message) where TMessage : class, ITinyMessage;

        /// <summary>
        /// Delivers the message on a thread-pool thread; the task completes when every subscriber has
        /// had it.
        /// </summary>
        Task PublishAsync<TMessage>(TMessage message) where TMessage : class, ITinyMessage;
    }
}
