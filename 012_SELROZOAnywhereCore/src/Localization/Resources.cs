/*
 * Each getter returns a fixed English literal, so these alert texts stay the same regardless of
 * culture.
 */
namespace SELROZO.Anywhere.Core.Localization
{
    /// <summary>
    /// The alert texts that TaskHelper shows.
    /// </summary>
    public static class Resources
    {
        public static string Alert_Title_UnexpectedError => "Unexpected error";

        public static string Alert_Message_InternetError => "There was a problem reaching the server. Please check your internet connection and try again.";

        public static string Alert_OK_OKEllipsis => "OK...";
    }
}
