/*
 * Defines one form field attached to a product: key, id, type, order, options, tag, label,
 * default, display response, required flag and selection limits. A separate plain record holds an
 * answered field's id, value, label and display response.
 */
using System;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models;

[DataContract]
public class MobileWebForm
{
    [DataMember]
    public string FormFieldKey { get; set; }

    [DataMember(Name = "formFieldID")]
    public string FormFieldId { get; set; }

    [DataMember]
    public string Type { get; set; }

    [DataMember]
    public int Order { get; set; }

    [DataMember]
    public string Options { get; set; }

    [DataMember]
    public string Tag { get; set; }

    [DataMember]
    public string Label { get; set; }

    [DataMember]
    public DateTime? LastModifiedDate { get; set; }

    [DataMember]
    public string DefValue { get; set; }

    [DataMember]
    public string DisplayResponse { get; set; }

    [DataMember]
    public bool IsRequired { get; set; }

    /// <summary>
    /// Both limits default to 0; nothing here checks that the minimum stays at or below the
    /// maximum.
    /// </summary>
    [DataMember]
    public int MinSelections { get; set; }

    [DataMember]
    public int MaxSelections { get; set; }
}

public class MobileWebFormValues
{
    public string Id { get; set; }
    public string Value { get; set; }
    public string Label { get; set; }
    public string DisplayResponse { get; set; }
}
