/*
 * Identifies a school by name, id and number, all strings, under camelCase data-contract names
 * such as schoolID.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.Common.Models
{
    [DataContract]
    public class MobileSchool
    {
        [DataMember(Name = "schoolName")]
        public string SchoolName { get; set; }
        [DataMember(Name = "schoolID")]
        public string SchoolID { get; set; }
        [DataMember(Name = "schoolNumber")]
        public string SchoolNumber { get; set; }
    }
}
