using AutoMapper.Configuration.Annotations;
using SELROZO.Anywhere.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// Denotes a web form item, typically filled out when adding a product to the cart,
    /// that the school may require additional information before checkout.
    /// </summary>
    public class WebForm : Notifier
    {
        public string FormFieldKey { get; set; }
        public string FormFieldId { get; set; }
        public WebFormType Type { get; set; }
        public int Order { get; set; }
        public string Options { get; set; }
        public string Tag { get; set; }
        public string Label { get; set; }
        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// Min selections required to pass validation checks
        /// </summary>
        public int MinSelections { get; set; }

        /// <summary>
        /// Max selections allowed to pass validation checks
        /// </summary>
        public int MaxSelections { get; set; }

        /// <summary>
        /// List of parsed options, broken out from a CSV list
        /// </summary>
        public IList<string> ParsedOptions { get; set; } = new List<string>();

        /// <summary>
        /// List of MultiCheckbox, broken out from a CSV list
        /// </summary>
        public IList<MultiCheckboxItem> MultiCheckboxItems { get; set; } = new List<MultiCheckboxItem>();


        /// <summary>
        /// Dictionary of Radio Options.  Key = selection displayed, Value = Selection Id
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> RadioOptions { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// For checkboxes, whether or not they are checked.
        /// </summary>
        [Ignore]
        public bool CheckboxIsChecked {
            get => _checkboxIsChecked;
            set => SetProperty(ref _checkboxIsChecked, value);
        }

        /// <summary>
        /// Date for the picker view
        /// </summary>
        [Ignore]
        public DateTime? PickerDate {
            get => _pickerDate;
            set => SetProperty(ref _pickerDate, value);
        }

        private string _defValue = string.Empty;
        /// <summary>
        /// Default Value 
        /// </summary>
        public string DefValue
        {
            get 
            {
                switch (Type)
                {
                    case WebFormType.LeftCheckBox:
                    case WebFormType.CheckBox:
                        DefValue = _defValue = CheckboxIsChecked ? "true" : string.Empty;
                        break;
                    case WebFormType.MultiCheckBox:
                    case WebFormType.MultiListBox:
                        var checkedItems = MultiCheckboxItems.Where(mci=>mci.IsChecked).Select(c=>c.Name);
                        if (checkedItems.Any())
                        {
                            DefValue = _defValue = checkedItems.Aggregate((arg1, arg2) => $"{arg1},{arg2}");
                        }
                        else
                        {
                            DefValue = _defValue = string.Empty;
                        }
                        break;
                    case WebFormType.Date:
                        DefValue = _defValue = PickerDate?.ToString("MM/dd/yyyy");
                        break;
                    case WebFormType.Phone:
                        DefValue = Regex.Replace(_defValue, "[^0-9]+", "");
                        break;
                    case WebFormType.Radio:
                        DefValue = _defValue;
                        break;
                    default:
                        break;
                }
                return _defValue;
            }
            set { _defValue = value; }
        }

        /// <summary>
        /// The Web Form Display Type.
        /// </summary>
        public WebFormDisplay Display { get; set; }

        /// <summary>
        /// Whether or not the field is required.
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// Value to be sent to the server.
        /// </summary>
        public string Value
        {
            get
            {
                switch (Type)
                {
                    case WebFormType.CheckBox:
                    case WebFormType.LeftCheckBox:
                                return DefValue == "" ?  "false" : DefValue.ToLower();
                    case WebFormType.Date:
                        return string.Format("{0:d}", DefValue);
                    case WebFormType.Radio:
                        return string.IsNullOrEmpty(DefValue) ? null : RadioOptions[DefValue];
                    default:
                        return DefValue;
                }
            }
        }

        /// <summary>
        /// True if all validation criteria is true.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (IsRequired && string.IsNullOrEmpty(DefValue))
                    return false;

                switch (Type)
                {
                    case WebFormType.MultiCheckBox:
                        var c = MultiCheckboxItems.Count(mci => mci.IsChecked);
                        return c >= MinSelections && (MaxSelections == 0 || c <= MaxSelections);
                    case WebFormType.Phone:
                        if (string.IsNullOrEmpty(DefValue))
                            return true;
                        return CheckPhone();
                    default:
                        break;
                }
                return true;
                
            }
        }

        /// <summary>
        /// Load a cached value into a web form item.  Mainly used when web form loses focus
        /// that we re-update it with the previous value entered.
        /// </summary>
        /// <param name="value"></param>
        public void LoadCachedValue(KeyValuePair<string, string> value)
        {
            switch(Type)
            {
                case WebFormType.CheckBox:
                case WebFormType.LeftCheckBox:
                    if(bool.TryParse(value.Value, out bool val))
                    {
                        CheckboxIsChecked = val;
                    }
                    else
                    {
                        CheckboxIsChecked = false;
                    }
                    break;
                    case WebFormType.MultiCheckBox:
                case WebFormType.MultiListBox:
                    var vals = value.Value.Split(',');
                    for (var i=0; i< vals.Length; i++)
                    {
                        var name = vals[i];
                        var multiBox = MultiCheckboxItems.FirstOrDefault(mci => mci.Name == name);
                        if (multiBox != null)
                            multiBox.IsChecked = true;
                    }
                    break;
                    case WebFormType.Date:
                    if (DateTime.TryParse(value.Value, out DateTime date))
                    {
                        PickerDate = (DateTime?)date;
                    }
                    break;
                case WebFormType.Radio:

                    var radioOption = RadioOptions.FirstOrDefault(mci => mci.Value == value.Value);
                    SetProperty(ref _defValue, radioOption.Key);
                    break;
                default:
                    SetProperty(ref _defValue, value.Value);
                    break;
            }
        }

        private bool CheckPhone()
        {
            try
            {
                if (string.IsNullOrEmpty(DefValue))
                    return false;
                var regex = new Regex(@"^\s*(?:\+?(\d{1,3}))?[-. (]*(\d{3})[-. )]*(\d{3})[-. ]*(\d{4})(?: *x(\d+))?\s*$"); // 10 Digits
                return regex.IsMatch(DefValue);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool _checkboxIsChecked;

        private DateTime? _pickerDate;
    }
}
