/*
 * Describes a user's identity for data-contract serialization: names, user and client keys, role
 * and base role ids, login id, user GUID and client id, each under a camelCase wire name.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.Common.Models;

[DataContract]
public class MobileUserDetails
{
    [DataMember(Name = "firstName")]
    public string FirstName { get; set; }

    [DataMember(Name = "lastName")]
    public string LastName { get; set; }

    [DataMember(Name = "userKey")]
    public string UserKey { get; set; }

    [DataMember(Name = "clientKey")]
    public string ClientKey { get; set; }

    [DataMember(Name = "roleID")]
    public string RoleId { get; set; }

    [DataMember(Name = "baseRoleID")]
    public string BaseRoleId { get; set; }

    [DataMember(Name = "loginID")]
    public string LoginId { get; set; }

    [DataMember(Name = "userGUID")]
    public string UserGuid { get; set; }
    
    /// <summary>
    /// Sent as clientID, a member separate from ClientKey's clientKey.
    /// </summary>
    [DataMember(Name = "clientID")]
    public string ClientID { get; set; }
}
