using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    using SELROZO.Anywhere.Common.Pages;
    using SELROZO.Anywhere.ViewModels;
    using SELROZO.Anywhere.Views.Animations;
    using System.CodeDom.Compiler;
    using Telerik.XamarinForms.Input;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;

    [XamlFilePath("InvoiceMain.xaml")]
    public partial class InvoiceMain : BaseContentPage<InvoiceMainViewModel>
    {
        private void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(InvoiceMain));
            InvoicesPage = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SELROZO.Anywhere.Common.Pages.BaseContentPage<global::SELROZO.Anywhere.ViewModels.InvoiceMainViewModel>>(this, "InvoicesPage");
            searchBar = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.SearchBar>(this, "searchBar");
            StudentList = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.CollectionView>(this, "StudentList");
            NextButton = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Telerik.XamarinForms.Input.RadButton>(this, "NextButton");
        }

        private ControlTemplate CreateBusyContentTemplate()
        {
            return new ControlTemplate(() =>
            {
                var grid = new Grid();
                NameScope.SetNameScope(grid, new NameScope());

                var overlay = new BoxView
                {
                    BackgroundColor = Color.Black,
                    Opacity = 0.5
                };
                grid.Children.Add(overlay);

                var frame = new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };

                var stack = new StackLayout();

                var animationPresenter = new ContentPresenter();
                animationPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));
                stack.Children.Add(animationPresenter);

                var busyPresenter = new ContentPresenter
                {
                    HorizontalOptions = LayoutOptions.Center
                };
                busyPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));
                stack.Children.Add(busyPresenter);

                frame.Content = stack;
                grid.Children.Add(frame);

                return grid;
            });
        }
    }
}
