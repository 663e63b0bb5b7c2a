/*
 * Builds a busy overlay in code: a white BoxView and a centred Frame, both shown only while the
 * bound IsBusy value is true. The frame stacks two presenters that show the templated parent's
 * AnimationContent and BusyContent.
 */
namespace SELROZO.Anywhere.Views.Modals
{
    using SELROZO.Anywhere.Common.Pages;
    using SELROZO.Anywhere.ViewModels;
    using System.Diagnostics.CodeAnalysis;
    using Xamarin.CommunityToolkit.Markup;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Telerik.XamarinForms.Input;
    using Xamarin.Essentials;
    using Telerik.XamarinForms.Primitives;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    public partial class ReceiptModal : BaseContentPage<ReceiptViewModel>
    {
        /// <summary>
        /// Returns a new element tree on every call, so each host gets its own copy. The two
        /// presenters bind with a TemplatedParent source, so they fill only when this tree is
        /// applied as a control template.
        /// </summary>
        private object LoadDataTemplate()
        {
            // Later grid children draw over earlier ones, so the frame sits on top of the white
            // BoxView.
            return new Grid
            {
                Children =
            {
                new BoxView { BackgroundColor = Color.White }.Bind(VisualElement.IsVisibleProperty, nameof(ReceiptViewModel.IsBusy)),
                new Frame
                        {
                            HorizontalOptions = LayoutOptions.Center,
                            VerticalOptions = LayoutOptions.Center,
                            Content = new StackLayout
                            {
                                Children =
                        {
                            new ContentPresenter().Bind(ContentPresenter.ContentProperty, "AnimationContent", source: RelativeBindingSource.TemplatedParent),
                            new ContentPresenter { HorizontalOptions = LayoutOptions.Center }.Bind(ContentPresenter.ContentProperty, "BusyContent", source: RelativeBindingSource.TemplatedParent),
                        }
                            }
                    }.Bind(VisualElement.IsVisibleProperty, nameof(ReceiptViewModel.IsBusy))
            }
            };
        }
    }
}
