namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// Answer of a request whose response body is not read.
    /// </summary>
    public class JsonEmpty
    {
    }
}
