namespace TinyMessenger
{
    /// <summary>
    /// A message that carries one value of TContent along with its sender.
    /// </summary>
    public class GenericTinyMessage<TContent> : TinyMessageBase
    {
        public GenericTinyMessage(object sender, TContent content) : base(sender)
        {
            Content = content;
        }

        /// <summary>
        /// The value the message carries.
        /// </summary>
        public TContent Content { get; protected set; }
    }
}
