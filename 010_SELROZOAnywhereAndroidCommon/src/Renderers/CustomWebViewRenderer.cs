using System;
using System.Threading.Tasks;
namespace SELROZO.Anywhere.Android.Common.Renderers
{
    using global::Android.Content;
    using global::Android.Webkit;
    using SELROZO.Anywhere.Common.Controls;
    using System.Diagnostics.CodeAnalysis;
    using Xamarin.Forms;
    using Xamarin.Forms.Platform.Android;

    /// <summary>
    /// Web view that wraps the element's Html fragment in its own page and stylesheet, then sizes
    /// itself to the loaded content.
    /// </summary>
    public class CustomWebViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// Relative links in the page, such as webform.css, resolve against the app's bundled
        /// assets folder.
        /// </summary>
        private const string BaseUrl = "file:///android_asset/";

        public CustomWebViewRenderer(Context context) : base(context)
        {

        }

        /// <summary>Formats a colour as CSS #RRGGBBAA hex, with the alpha last.</summary>
        private static string ToCssHex(Color color)
        {
            return $"#{(int)(color.R * 255):X2}{(int)(color.G * 255):X2}{(int)(color.B * 255):X2}{(int)(color.A * 255):X2}";
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            // For our custom webview add a css reference to the header of the html that 
            // was loaded. This is needed to be able to have a css for our webview that is 
            // separate to the share webview. We are also adding a custom webviewclient for 
            // some configuration that wouldn't apply for the generic webview
            if (e.NewElement is CustomWebView webView)
            {
                // Braces are doubled because this is an interpolated string; only the background
                // colour and the body content are substituted.
                var html = $@"<!DOCTYPE html><html><head><link rel=""stylesheet"" type=""text/css"" href=""webform.css""></style><style>body {{ background-color: {ToCssHex(webView.PageBackgroundColor)}; }} span.p-span:not(:last-child) {{
                                margin-bottom: 10px;
                            }}
                            span.p-span {{
                                display: block;
                            }}</style></head><body>{webView.Html}</body></html>";

                webView.Source = new HtmlWebViewSource
                {
                    Html = html,
                    BaseUrl = BaseUrl
                };

                var electionElement = e;

                // The client and JavaScript setting are applied only on first attach, when no
                // earlier element was bound to this native view.
                if (electionElement.OldElement == null)
                {
                    Control.SetWebViewClient(new ExtendedWebViewClient(webView));
                    Control.Settings.JavaScriptEnabled = false;
                }
            }
        }

        /// <summary>A custom webview client to provide.</summary>
        private class ExtendedWebViewClient : WebViewClient
        {
            /// <summary>
            /// Class that copies the rendered content height back to the element once a page
            /// finishes loading.
            /// </summary>
            private readonly CustomWebView _webView;

            /// <summary>Initializes a new instance of the <see cref="ExtendedWebViewClient"/> class.</summary>
            /// <param name="webView">The custom webview.</param>
            public ExtendedWebViewClient(CustomWebView webView)
            {
                this._webView = webView;
            }

            /// <summary>
            ///   Called when the webview finished loading a page.
            /// </summary>
            /// <param name="view">The webview for the webview client.</param>
            /// <param name="url">The url of the page that is loaded to the webview.</param>
            [SuppressMessage("ReSharper", "AsyncVoidLambda", Justification = "Need to override the base library method OnPageFinished, so no way to have a task returned")]
            public override async void OnPageFinished(global::Android.Webkit.WebView view, string url)
            {
                try
                {
                    if (_webView is not null)
                    {
                        // Waits at most about one second, ten checks 100 ms apart. If the height
                        // is still 0 after that, 0 is applied.
                        int attempts = 10; // Set a maximum number of attempts for getting the ContentHeight so we don't enter an infinite loop
                        while (view.ContentHeight == 0 && attempts > 0)
                        {
                            // Wait for a short duration before rechecking
                            await Task.Delay(100);
                            attempts--;
                        }

                        // Setting HeightRequest lets the surrounding layout grow to the full page,
                        // so the web view does not need to scroll inside itself.
                        _webView.HeightRequest = view.ContentHeight;
                    }
                }
                catch (Exception)
                {
                    // ignored
                }

                // Exceptions are swallowed above so this async void method cannot throw out to the
                // Android callback. The base call therefore always runs.
                base.OnPageFinished(view, url);
            }
        }
    }
}
