/*
 * Extends the Xamarin.Forms WebView with two one-way bindable properties: an HTML string that
 * defaults to null and a page background color that defaults to default(Color). The class only
 * declares these values and stores them through GetValue and SetValue; it adds no behavior of its
 * own.
 */
namespace SELROZO.Anywhere.Common.Controls
{
    using Xamarin.Forms;

    public class CustomWebView : WebView
    {
        public static readonly BindableProperty HtmlProperty = BindableProperty.Create(
            "Html",
            typeof(string),
            typeof(CustomWebView),
            null,
            BindingMode.OneWay);

        public static readonly BindableProperty PageBackgroundColorProperty = BindableProperty.Create(
            "PageBackgroundColor",
            typeof(Color),
            typeof(CustomWebView),
            default(Color),
            BindingMode.OneWay);

        public string Html
        {
            get => (string)this.GetValue(HtmlProperty);
            set => this.SetValue(HtmlProperty, value);
        }

        public Color PageBackgroundColor
        {
            get => (Color)this.GetValue(PageBackgroundColorProperty);
            set => this.SetValue(PageBackgroundColorProperty, value);
        }
    }
}
