/*
 * Form field kinds valued None (0) through Header (22) by declaration order; the last six members
 * are alternate spellings that share earlier values.
 */
namespace SELROZO.Anywhere.Models
{
    public enum WebFormType
    {
        None,
        Blank,
        CheckBox,
        LeftCheckBox,
        MultiCheckBox,
        ComboBox,
        Date,
        Html,
        Label,
        WideLabel,
        ListBox,
        MultiListBox,
        Numeric,
        Phone,
        Radio,
        Signature,
        TextArea,
        Text,
        ShortText,
        PopUp,
        Title,
        Password,
        Header,
        /// <summary>
        /// Enum.Parse of "Checkbox" yields CheckBox (2), but ToString on a shared value is not
        /// guaranteed to return a particular one of its names.
        /// </summary>
        Checkbox = CheckBox,
        CheckboxLeft = LeftCheckBox,
        Combo = ComboBox,
        MultCheckbox = MultiCheckBox,
        MultListBox = MultiListBox,
        RadioButton = Radio
    }
}
