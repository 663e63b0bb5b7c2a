namespace TinyMessenger
{
    /// <summary>
    /// Base class for a message that carries its sender.
    /// </summary>
    public abstract class TinyMessageBase : ITinyMessage
    {
        protected TinyMessageBase(object sender)
        {
            Sender = sender;
        }

        /// <summary>
        /// The object that published the message.
        /// </summary>
        public object Sender { get; }
    }
}
