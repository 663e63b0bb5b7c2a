/*
 * Label subclass that adds one bindable string property, Html, with a null default and one-way
 * binding; the class only stores the value.
 */
namespace SELROZO.Anywhere.Common.Controls
{
    using Xamarin.Forms;

    public class HtmlLabel : Label
    {
        public static readonly BindableProperty HtmlProperty = BindableProperty.Create(
            "Html",
            typeof(string),
            typeof(HtmlLabel),
            null,
            BindingMode.OneWay);

        public string Html
        {
            get => (string)this.GetValue(HtmlProperty);
            set => this.SetValue(HtmlProperty, value);
        }
    }
}
