using SELROZO.Anywhere.Common.Controls;
using System.ComponentModel;
using Android.Graphics;
using Java.Lang;
using System.Net;
using Xamarin.Forms.Platform.Android;

namespace SELROZO.Anywhere.Android.Common.Renderers
{
    using global::Android.Text;
    using global::Android.Content;

    /// <summary>
    /// Label that shows the HtmlLabel.Html markup as Android spanned text.
    /// </summary>
    public class HtmlLabelRenderer : LabelRenderer
    {
        public HtmlLabelRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Label> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                this.UpdateTextOnControl();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // This string must match the Html property name on HtmlLabel, or later changes will
            // not reach the native view.
            if (e.PropertyName == "Html")
            {
                this.UpdateTextOnControl();
            }
        }

        private void UpdateTextOnControl()
        {
            if (Control == null)
            {
                return;
            }

            if (this.Element is HtmlLabel htmlLabel)
            {
                // Current Xamarin's Android.Text.Html class doesn't understand "Pt" as font size. To work around that, doing our own font size formatting if we can parse it.
                string text = htmlLabel.Html ?? string.Empty;

                // HTML Decode. Xamarin.iOS does this for us by default if constructing an NSAttributedString
                if (!string.IsNullOrEmpty(text))
                {
                    string decodedText = WebUtility.HtmlDecode(text);
                    // For example, FontSize 14 and "a &amp; b" give <span style="font-size: 14">a
                    // & b</span>. Empty input stays empty and gets no wrapper.
                    text = string.Format("<span style=\"font-size: {0}\">{1}</span>", htmlLabel.FontSize, decodedText);
                }

                // The decoded, wrapped markup is written back to the element as Html text, so
                // Forms treats it as markup too.
                htmlLabel.TextType = Xamarin.Forms.TextType.Html;
                htmlLabel.Text = text;

                // API 24 and later need an explicit mode; older versions only have the
                // single-argument overload.
                ISpanned spannedText = (int)global::Android.OS.Build.VERSION.SdkInt >= 24
                    ? Html.FromHtml(text, FromHtmlOptions.ModeLegacy)
                    : Html.FromHtml(text);
                Control.TextFormatted = spannedText;
            }
        }
    }
}
