/*
 * A product detail view that exposes two bindable properties for its ticket button and, in the
 * constructor, wires the templates for the quantity stepper, the student autocomplete and a list
 * of web form fields. It works with either a ProductDetailViewModel or an EditProductViewModel as
 * BindingContext, checked in that order. Completing the barcode entry runs that view model's
 * SaveBarcodeCommand, and the entry takes or drops focus as the barcode popup shows or hides.
 * Autocomplete text changes and focus both go through SwitchAutoCompleteItemSourceAsync, which
 * compares the text length with SearchThreshold and sets the view model's IsQueueItemSource to
 * pick where suggestions come from.
 */
using System;
using System.Threading.Tasks;
using Telerik.XamarinForms.Input.AutoComplete;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.ViewModels;
using ZXing;
using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.Input;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        /// <summary>
        /// The change callback writes straight into TicketButton.Text, so the button follows the
        /// property without a XAML binding. It runs only when the value actually changes, which is
        /// why OnParentSet applies the value again.
        /// </summary>
        public static readonly BindableProperty TicketButtonTextProperty =
          BindableProperty.Create(propertyName: "TicketButtonText", typeof(string), typeof(ProductDetailContentView), defaultValue: "",
              propertyChanged: (bindable, oldValue, newValue) => ((ProductDetailContentView)bindable).TicketButton.Text = (string)newValue);

        public string TicketButtonText
        {
            get => (string)GetValue(TicketButtonTextProperty);
            set { SetValue(TicketButtonTextProperty, value); }
        }

        /// <summary>
        /// Same pattern as the text property: the callback sets TicketButtonGrid.IsVisible, and
        /// with the default of false the grid keeps its XAML visibility until the value changes.
        /// </summary>
        public static readonly BindableProperty ShowTicketButtonProperty =
          BindableProperty.Create(propertyName: "ShowTicketButton", typeof(bool), typeof(ProductDetailContentView), defaultValue: false,
              propertyChanged: (bindable, oldValue, newValue) => ((ProductDetailContentView)bindable).TicketButtonGrid.IsVisible = (bool)newValue);

        public bool ShowTicketButton
        {
            get => (bool)GetValue(ShowTicketButtonProperty);
            set { SetValue(ShowTicketButtonProperty, value); }
        }

        public ProductDetailContentView()
        {
            InitializeComponent();
            // QuantityStepperTemplate is the numeric input's control template: its buttons run the input's Decrease/IncreaseCommand
            QuantityView.ControlTemplate = new ControlTemplate(() => new QuantityStepperTemplate { parentValues = new object[] { QuantityView, this } }.LoadDataTemplate());
            // The suggestion template receives both the autocomplete and this view, and also this
            // view as root, so templated rows can reach the view and its BindingContext.
            AutocompleteRemoteSearch.SuggestionViewTemplate = new DataTemplate(() => new RecentStudentsTemplateLoader { parentValues = new object[] { AutocompleteRemoteSearch, this }, root = this }.LoadDataTemplate());
            // Field kinds that share a loader still get separate DataTemplate instances: the
            // Create... helpers are called once per property, and Text and ShortText each build
            // their own WebFormTextTemplate. TextArea reuses the existing TextAreaFieldTemplate
            // member.
            BindableLayout.SetItemTemplateSelector(WebFormsList, new Templates.WebFormTemplateSelector
            {
                BlankCellProperty = (DataTemplate)Resources["WebFormBlankTemplate"],
                PhoneCellProperty = (DataTemplate)Resources["WebFormPhoneTemplate"],
                RadioCellProperty = new DataTemplate(() => new RadioFieldTemplate { parentValues = new object[] { WebFormsList, this } }.LoadDataTemplate()),
                TextCellProperty = new DataTemplate(() => new WebFormTextTemplate(this).LoadDataTemplate()),
                ShortTextCellProperty = new DataTemplate(() => new WebFormTextTemplate(this).LoadDataTemplate()),
                TextAreaCellProperty = TextAreaFieldTemplate,
                CheckBoxCellProperty = new DataTemplate(LoadCheckboxRightTemplate),
                CheckBoxLeftCellProperty = new DataTemplate(() => new CheckboxFieldTemplate { parentValues = new object[] { WebFormsList, this } }.LoadDataTemplate()),
                ComboBoxCellProperty = new DataTemplate(LoadComboAndListBoxTemplate),
                ListBoxCellProperty = new DataTemplate(LoadComboAndListBoxTemplate),
                MultiCheckBoxCellProperty = CreateMultiCheckboxAndMultiListboxTemplate(),
                MultiListBoxCellProperty = CreateMultiCheckboxAndMultiListboxTemplate(),
                DateCellProperty = new DataTemplate(() => new DatePickerFieldTemplate { parentValues = new object[] { WebFormsList, this } }.LoadDataTemplate()),
                LabelCellProperty = CreateWebFormLabelAndWideLabelTemplate(),
                WideLabelCellProperty = CreateWebFormLabelAndWideLabelTemplate(),
                NumericCellProperty = CreateWebFormNumericTemplate(),
                HtmlCellProperty = CreateWebFormTemplate()
            });

            // Fires when the user confirms the entry. If neither view model type matches, or the
            // command's CanExecute returns false, nothing happens.
            BarcodeEntry.Completed += async (sender, e) =>
            {
                if (BindingContext is ProductDetailViewModel productDetailViewModel &&
                    productDetailViewModel.SaveBarcodeCommand.CanExecute(null))
                {
                    await productDetailViewModel.SaveBarcodeCommand.ExecuteAsync();
                }
                else if (BindingContext is EditProductViewModel editProductViewModel &&
                         editProductViewModel.SaveBarcodeCommand.CanExecute(null))
                {
                    await editProductViewModel.SaveBarcodeCommand.ExecuteAsync();
                }
            };

            BarcodePopup.PropertyChanged += (s, e) =>
            {
                // BarcodePopup visibility property changed
                if (e.PropertyName == IsVisibleProperty.PropertyName)
                {
                    // Only a ContentView sender is handled, so focus changes only when the popup
                    // is one.
                    if (s is ContentView popup)
                    {
                        // Focus or Unfocuse according to popup's visibility property
                        if (popup.IsVisible)
                        {
                            BarcodeEntry.Focus();
                        }
                        else
                        {
                            BarcodeEntry.Unfocus();
                        }
                    }
                }
            };
        }

        /// <summary>
        /// The bindable property callbacks do not run for values that equal the default, for
        /// example an empty TicketButtonText. Re-applying both values here keeps the button in step
        /// with the properties once the view is attached.
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();

            TicketButton.Text = TicketButtonText;
            TicketButtonGrid.IsVisible = ShowTicketButton;
        }

        /// <summary>
        /// After a pick, the suggestion list is closed and focus is dropped so the list does not
        /// reopen right away.
        /// </summary>
        private void OnSuggestionItemSelected(object sender, SuggestionItemSelectedEventArgs e)
        {
            RadAutoCompleteView autoCompleteView = (RadAutoCompleteView)sender;

            autoCompleteView.HideSuggestions();
            autoCompleteView.Unfocus();
        }

        private void OnAutoCompleteTextChanged(object sender, TextChangedEventArgs e)
        {
            var autoCompleteView = (RadAutoCompleteView)sender;
            _ = e.NewTextValue;

            // Each text change waits 100 ms and then starts the source switch on a task. Returning
            // false makes the timer fire only once. Because the switch runs off this callback, the
            // busy indicator changes inside it are sent back through BeginInvokeOnMainThread.
            Device.StartTimer(TimeSpan.FromMilliseconds(100), () =>
            {
                _ = Task.Factory.StartNew(async () =>
                {
                    await SwitchAutoCompleteItemSourceAsync(autoCompleteView, e);
                });
                return false;
            });
        }

        /// <summary>
        /// Empties the search text and drops focus, closing the autocomplete.
        /// </summary>
        private void OnClearButtonClicked(object sender, EventArgs e)
        {
            AutocompleteRemoteSearch.Text = string.Empty;
            AutocompleteRemoteSearch.Unfocus();
        }

        private async void AutocompleteRemoteSearch_Focused(object sender, FocusEventArgs e)
        {
            var autoCompleteView = (RadAutoCompleteView)sender;
            // Builds text-changed args with an empty old value and the current SearchText as the
            // new value, so focusing applies the same source switch as typing.
            var args = new TextChangedEventArgs("", autoCompleteView.SearchText);

            await SwitchAutoCompleteItemSourceAsync(autoCompleteView, args);
        }

        /// <summary>
        /// Example with SearchThreshold 3: "abc" is at the limit, so the view model switches to
        /// search results and the view refocuses after 100 ms. "ab" is below it, so SelectedStudent
        /// is cleared and nothing else changes. "" with two queued students switches to the queue,
        /// runs TextChangedCommand and turns the busy indicator on. A null e counts as "".
        /// </summary>
        private async Task SwitchAutoCompleteItemSourceAsync(RadAutoCompleteView sender, TextChangedEventArgs e = null)
        {
            var newText = e?.NewTextValue ?? "";
            var isSearchLimit = newText.Length >= sender.SearchThreshold;

            if (BindingContext is ProductDetailViewModel productVM)
            {
                // The busy indicator is hidden first and is turned back on only in the queue case
                // below.
                Device.BeginInvokeOnMainThread(() => sender.ShowBusyIndicator = false);

                if (isSearchLimit)
                {
                    productVM.IsQueueItemSource = false;
                    // The change notification is raised explicitly after the assignment, so
                    // bindings to IsQueueItemSource refresh.
                    productVM.RaisePropertyChanged("IsQueueItemSource");

                    // The 100 ms delay runs Focus after the source switch, keeping the search view
                    // focused.
                    Device.StartTimer(TimeSpan.FromMilliseconds(100), () =>
                    {
                        sender.Focus();
                        return false;
                    });
                }
                else
                {
                    // Any text below the threshold drops the selected student, so a stale
                    // selection does not stay with edited text.
                    productVM.SelectedStudent = null;

                    // The queue becomes the source only when the text is empty and the session has
                    // queued students. Short non-empty text leaves the current source as it was.
                    if (productVM.AppSession.StudentsQueue.Count > 0 && string.IsNullOrEmpty(newText))
                    {
                        productVM.IsQueueItemSource = true;
                        productVM.RaisePropertyChanged("IsQueueItemSource");

                        if (productVM.TextChangedCommand.CanExecute(e))
                        {
                            await productVM.TextChangedCommand.ExecuteAsync(e);
                        }

                        Device.BeginInvokeOnMainThread(() => sender.ShowBusyIndicator = true);
                    }
                }
            }
            else if (BindingContext is EditProductViewModel editVM)
            {
                // Mirrors the ProductDetailViewModel branch step by step for the edit view model,
                // so a change to the switching rules has to be made in both branches.
                Device.BeginInvokeOnMainThread(() => sender.ShowBusyIndicator = false);

                if (isSearchLimit)
                {
                    editVM.IsQueueItemSource = false;
                    editVM.RaisePropertyChanged("IsQueueItemSource");
                    Device.StartTimer(TimeSpan.FromMilliseconds(100), () =>
                    {
                        sender.Focus();
                        return false;
                    });
                }
                else
                {
                    editVM.SelectedStudent = null;

                    if (editVM.AppSession.StudentsQueue.Count > 0 && string.IsNullOrEmpty(newText))
                    {
                        editVM.IsQueueItemSource = true;
                        editVM.RaisePropertyChanged("IsQueueItemSource");

                        if (editVM.TextChangedCommand.CanExecute(e))
                        {
                            await editVM.TextChangedCommand.ExecuteAsync(e);
                        }

                        Device.BeginInvokeOnMainThread(() => sender.ShowBusyIndicator = true);
                    }
                }
            }
        }

        /// <summary>
        /// Tapping the suggestion view also closes the list and drops focus, as a fail-safe next to
        /// the item-selected handler.
        /// </summary>
        private void SuggestionView_Tapped(object sender, EventArgs e)
        {
            // Fail Safe hide
            AutocompleteRemoteSearch.HideSuggestions();
            AutocompleteRemoteSearch.Unfocus();
        }
    }
}
