namespace TinyMessenger
{
    /// <summary>
    /// A simple base class for a message object
    /// </summary>
    public interface ITinyMessage
    {
        /// <summary>
        /// The sender of the message, or null if not supported by the message implementation.
        /// </summary>
        object Sender { get; }
    }
}
