namespace CALNOREN.JsonService.Client.Models
{
    /// <summary>
    /// A cached answer: the raw JSON body, deserialized anew on each hit so callers never share an instance.
    /// </summary>
    public class CachedResponse
    {
        public CachedResponse(string body)
        {
            Body = body;
        }

        public string Body { get; }
    }
}
