namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// Model class to hold user verification details.
    /// </summary>
    public class VerificationDetails
    {
        /// <summary>
        /// User email address
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// User phone number
        /// </summary>
        public string PhoneNumber { get; set; }
    }
}
