/*
 * Pairs a shift user's name with a value, serialized under default member names.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.Common.Models;

[DataContract]
public class MobileShiftUser
{
    [DataMember]
    public string Name { get; set; }
    [DataMember]
    public string Value { get; set; }
}
