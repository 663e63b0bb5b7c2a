/*
 * Plain result record for adding a shift user, carrying a numeric Result code with status, type
 * and message text.
 */
namespace SELROZO.Anywhere.Models
{
    public class AddShiftUserResult
    {
        public string ClientPropertyName { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
        public int Result { get; set; }
        public string Status { get; set; }
    }
}
