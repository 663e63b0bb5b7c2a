namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// Shift User object
    /// </summary>
    public class ShiftUser
    {
        /// <summary>
        /// User name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// User value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Admin user name
        /// </summary>
        public string AdminUserName { get; set; }

        /// <summary>
        /// Admin password
        /// </summary>
        public string AdminPassword { get; set; }
    }
}
