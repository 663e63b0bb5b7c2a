/*
 * Code-behind for a modal page bound to CloseDaySessionViewModel: after loading its XAML, the
 * constructor assigns the autocomplete, slide view and busy indicator templates built by Create
 * methods defined outside this class.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using System;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class CloseDaySession : BaseContentPage<CloseDaySessionViewModel>
    {
        public CloseDaySession()
        {
            // Must run first, because the named controls used below are only assigned once the
            // XAML loads.
            InitializeComponent();
            UserAutoComplete.SuggestionItemTemplate = CreateSuggestionItemTemplate();
            ShiftModeSlideView.ItemTemplateSelector = new TemplateSelectors.ShiftModeTemplateSelector
            {
                AddShiftUserTemplate = CreateAddUserPopupTemplate(),
                AdminAuthenticationTemplate = new DataTemplate(CreateAdminAuthenticationView)
            };
            LoadingIndicator.BusyContentTemplate = CreateBusyOverlayTemplate();
        }

        protected override void WireQueryParameters(CloseDaySessionViewModel viewModel)
        {
            base.WireQueryParameters(viewModel);
        }

        private void SuggestionView_Tapped(object sender, EventArgs e)
        {
            // Closes the suggestion list and removes focus from the autocomplete once a suggestion
            // is tapped.
            UserAutoComplete.HideSuggestions();
            (UserAutoComplete as Xamarin.Forms.VisualElement).Unfocus();
        }
    }
}
