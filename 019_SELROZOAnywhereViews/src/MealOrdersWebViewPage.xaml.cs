/*
 * Hosts a hybrid web view whose registered callback turns incoming data into a PolymorphMain page
 * and pushes it modally.
 */
using FFImageLoading.Svg.Forms;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Core.Services;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Service;
using SELROZO.Anywhere.Models.Polymorph;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MealOrdersWebViewPage : ContentPage, IJavascriptCallBackProvider
    {
        public MealOrdersWebViewPage()
        {
            InitializeComponent();
            // Registration must follow InitializeComponent, which assigns the XAML-named WebView
            // field that WebViewPage returns; before that call the property has no control to
            // register on.
            WebViewPage.RegisterAction(data =>
            {
                PolymorphMain polymorphMain = new PolymorphMain(data);
                this.Navigation.PushModalAsync(polymorphMain);
            });
        }

        public HybridWebViewPage WebViewPage { get=> this.WebView; }
    }
}
