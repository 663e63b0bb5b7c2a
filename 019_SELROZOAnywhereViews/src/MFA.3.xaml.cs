using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MFA : BaseContentPage<MFAViewModel>
    {
        private RadBusyIndicator LoadingIndicator;

        // Note: this is necessary because we must explicitly
        //   call the parent constructor.  This would not
        //   be necessary if there was no codebehind.
        public MFA() : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            var layout = new Grid();

            var stepsView = new CarouselView();
            stepsView.SetBinding(CarouselView.PositionProperty, nameof(MFAViewModel.SelectedStep));
            stepsView.SetBinding(ItemsView.ItemsSourceProperty, nameof(MFAViewModel.Steps));
            layout.Children.Add(stepsView);

            LoadingIndicator = new RadBusyIndicator();
            LoadingIndicator.SetBinding(RadBusyIndicator.IsBusyProperty, nameof(MFAViewModel.IsLoading));
            LoadingIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(MFAViewModel.IsLoading));
            layout.Children.Add(LoadingIndicator);

            Content = layout;
        }
    }
}
