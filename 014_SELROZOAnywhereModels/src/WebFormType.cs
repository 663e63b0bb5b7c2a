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
        ShortText
    }
}
