/*
 * Holds one internal constant, the API version string "1.37".
 */
namespace CALNOREN.Card.Reader.PAX.Client
{
    internal static class Global
    {
        public static string ApiVersion { get { return "1.37"; } }
    }
}
