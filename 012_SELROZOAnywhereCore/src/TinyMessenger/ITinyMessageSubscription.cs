namespace TinyMessenger
{
    /// <summary>
    /// One subscriber's registration for one message type.
    /// </summary>
    public interface ITinyMessageSubscription
    {
        /// <summary>
        /// The token that was handed to the subscriber.
        /// </summary>
        TinyMessageSubscriptionToken SubscriptionToken { get; }

        /// <summary>
        /// Whether the message is of the type this subscription is for.
        /// </summary>
        bool ShouldAttemptDelivery(ITinyMessage message);

        /// <summary>
        /// Hands the message to the subscriber's delivery action.
        /// </summary>
        void Deliver(ITinyMessage message);
    }
}
