namespace TinyMessenger
{
    /// <summary>
    /// Message proxy definition.
    /// 
    /// A message proxy can be used to intercept/alter messages and/or
    /// decide if delivery should take place.
    /// </summary>
    public interface ITinyMessageProxy
    {
        /// <summary>
        /// Deliver a <see cref="TinyMessage"/> to the given subscription.
        /// </summary>
        /// <param name="message">Message to deliver.</param>
        /// <param name="subscription">Subscription used to deliver the message.</param>
        void Deliver(ITinyMessage message, ITinyMessageSubscription subscription);            
    }
}
