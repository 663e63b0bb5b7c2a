namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// Error body returned by the service on a non-success status.
    /// </summary>
    public class ResponseMessage
    {
        public string Message { get; set; }
    }
}
