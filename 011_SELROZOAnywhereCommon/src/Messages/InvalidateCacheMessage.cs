/*
 * Message pairing a cache key with an Invalidate flag. Both values are fixed at construction, so
 * receivers cannot alter them.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class InvalidateCacheMessage: TinyMessageBase
    {
        public InvalidateCacheMessage(object sender, string key, bool invalidate) : base(sender)
        {
            Key = key;
            Invalidate = invalidate;
        }
            
        public string Key { get;   }
        public bool Invalidate { get; }
    }
}
