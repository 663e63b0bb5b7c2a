/*
 * Keeps a lock-guarded list of subscriptions and passes each published message to every entry
 * whose type test it passes. Subscribe wraps the action in a private Subscription object together
 * with a new token. Disposing that token or calling Unsubscribe removes the entries that hold it.
 * Publish takes a snapshot of the matching entries under the lock and calls them after releasing
 * it, in the order they subscribed. PublishAsync runs the same Publish on a thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TinyMessenger
{
    /// <summary>
    /// The messenger hub: keeps the subscriptions and delivers each published message to those whose
    /// message type it is.
    /// </summary>
    public sealed class TinyMessengerHub : ITinyMessengerHub
    {
        /// <summary>
        /// Guards every read and write of _subscriptions; delivery itself runs outside it.
        /// </summary>
        private readonly object _lock = new object();
        private readonly List<ITinyMessageSubscription> _subscriptions = new List<ITinyMessageSubscription>();

        public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : class, ITinyMessage
        {
            if (deliveryAction == null)
            {
                throw new ArgumentNullException(nameof(deliveryAction));
            }

            var token = new TinyMessageSubscriptionToken(this);
            lock (_lock)
            {
                // Each call adds a new entry with its own token, so subscribing the same action
                // twice delivers to it twice.
                _subscriptions.Add(new Subscription<TMessage>(token, deliveryAction));
            }

            return token;
        }

        public void Unsubscribe<TMessage>(TinyMessageSubscriptionToken subscriptionToken) where TMessage : class, ITinyMessage
        {
            RemoveSubscription(subscriptionToken);
        }

        public void Publish<TMessage>(TMessage message) where TMessage : class, ITinyMessage
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            // A copy is delivered to, so a subscriber may subscribe or unsubscribe while it handles the message.
            List<ITinyMessageSubscription> subscriptions;
            lock (_lock)
            {
                // ShouldAttemptDelivery is an `is` test, so a subscriber to a base message type
                // also gets messages of types derived from it.
                subscriptions = _subscriptions.Where(s => s.ShouldAttemptDelivery(message)).ToList();
            }

            foreach (var subscription in subscriptions)
            {
                // If a handler throws, the exception leaves Publish and the later handlers in the
                // snapshot are not called. An entry removed after the snapshot still gets this
                // message.
                subscription.Deliver(message);
            }
        }

        public Task PublishAsync<TMessage>(TMessage message) where TMessage : class, ITinyMessage
        {
            // An exception thrown by a handler surfaces through the returned task.
            return Task.Run(() => Publish(message));
        }

        internal void RemoveSubscription(TinyMessageSubscriptionToken subscriptionToken)
        {
            if (subscriptionToken == null)
            {
                return;
            }

            lock (_lock)
            {
                // Tokens are compared by reference and the type argument plays no part in this.
                // Removing a token that is already gone does nothing.
                _subscriptions.RemoveAll(s => s.SubscriptionToken == subscriptionToken);
            }
        }

        private sealed class Subscription<TMessage> : ITinyMessageSubscription where TMessage : class, ITinyMessage
        {
            private readonly Action<TMessage> _deliveryAction;

            public Subscription(TinyMessageSubscriptionToken token, Action<TMessage> deliveryAction)
            {
                SubscriptionToken = token;
                _deliveryAction = deliveryAction;
            }

            public TinyMessageSubscriptionToken SubscriptionToken { get; }

            public bool ShouldAttemptDelivery(ITinyMessage message) => message is TMessage;

            public void Deliver(ITinyMessage message)
            {
                if (message is TMessage typed)
                {
                    _deliveryAction(typed);
                }
            }
        }
    }
}
