/*
 * Describes a student for data-contract serialization: names, key, grade, school, funding flag,
 * number, birth date, balance details, invoice flag, eligibility and enrollment.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.Common.Models;

[DataContract]
public class MobileStudent
{
    [DataMember]
    public string FirstName { get; set; }

    [DataMember]
    public string LastName { get; set; }

    [DataMember]
    public string StudentKey { get; set; }

    [DataMember]
    public string Grade { get; set; }

    [DataMember]
    public string SchoolSID { get; set; }

    [DataMember]
    public bool CanBeFunded { get; set; }

    [DataMember]
    public string StudentNumber { get; set; }

    /// <summary>
    /// Newtonsoft.Json applies DateExactJsonConverter to this property; serializers that do not
    /// read JsonConverter ignore it.
    /// </summary>
    [DataMember]
    [JsonConverter(typeof(DateExactJsonConverter))]
    public DateTime BirthDate { get; set; }

    [DataMember]
    public string SchoolName { get; set; }

    [DataMember]
    public decimal Balance { get; set; }

    /// <summary>
    /// Non-nullable, so an unset timestamp reads as DateTime.MinValue.
    /// </summary>
    [DataMember]
    public DateTime BalanceLastUpdated { get; set; }

    [DataMember]
    public decimal PendingAmount { get; set; }
    
    [DataMember]
    public bool HasInvoices { get; set; }

    [DataMember]
    public string Eligibility { get; set; }

    [DataMember]
    public bool EnrollmentActive { get; set; }
}
