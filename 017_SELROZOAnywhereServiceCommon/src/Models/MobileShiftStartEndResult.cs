/*
 * Returns the outcome of starting or ending a shift: numeric result, message, type, shift key and
 * status, each under a lowercase wire name.
 */
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models;

[DataContract]
public class MobileShiftStartEndResult
{
    [DataMember(Name = "result")]
    public int Result { get; set; }

    [DataMember(Name = "message")]
    public string Message { get; set; }

    [DataMember(Name = "type")]
    public string Type { get; set; }

    [DataMember(Name = "shiftKey")]
    public string ShiftKey { get; set; }

    [DataMember(Name = "status")]
    public string Status { get; set; }
}
