/*
 * WebView with a bindable Uri that holds one cart callback and passes transaction results into the
 * loaded page's script. RegisterAction replaces any earlier callback, InvokeAction forwards cart
 * items to it, and Cleanup drops it.
 */
using SELROZO.Anywhere.Models;
using Newtonsoft.Json;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using SELROZO.Anywhere.Models.Polymorph;

namespace SELROZO.Anywhere.Common.Pages
{
    public class HybridWebViewPage : WebView
    {
        private Action<CartItem[]> _action;

        public static readonly BindableProperty UriProperty = BindableProperty.Create(
            propertyName: nameof(Uri),
            returnType: typeof(string),
            declaringType: typeof(HybridWebViewPage),
            defaultValue: default(string));

        public string Uri
        {
            get { return (string)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        public void RegisterAction(Action<CartItem[]> callback)
        {
            _action = callback;
        }

        public void Cleanup()
        {
            _action = null;
        }

        public void InvokeAction(CartItem[] data)
        {
            // A call made before registration, after Cleanup or with null data is skipped
            // silently.
            if (_action == null || data == null)
            {
                return;
            }
            _action(data);
        }

        public void InvokeJavascript(TransactionResponse s)
        {
            // Script evaluation must run on the main thread, so the work is queued there and the
            // method returns before the script runs.
            MainThread.BeginInvokeOnMainThread(async () => {
                var str = JsonConvert.SerializeObject(s);
                // The response JSON is serialized a second time, so the script receives a single
                // quoted string literal that it must parse itself.
                await EvaluateJavaScriptAsync($"handleTransactionResponse({JsonConvert.SerializeObject(str)})");
            });
        }
    }
}
