using System;

namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// User Details object
    /// </summary>
    public class UserDetails
    {
        /// <summary>
        /// First name
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Last name
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// User Key
        /// </summary>
        public string UserKey { get; set; }

        /// <summary>
        /// Client Key
        /// </summary>
        public string ClientKey { get; set; }

        /// <summary>
        /// Role Id
        /// </summary>
        public string RoleId { get; set; }

        /// <summary>
        /// Base role id
        /// </summary>
        public string BaseRoleId { get; set; }

        /// <summary>
        /// Login id
        /// </summary>
        public string LoginId { get; set; }

        /// <summary>
        /// User Guid
        /// </summary>
        public string UserGuid { get; set; }

        /// <summary>
        /// Client Id
        /// </summary>
        public string ClientID { get; set; }
    }
}
