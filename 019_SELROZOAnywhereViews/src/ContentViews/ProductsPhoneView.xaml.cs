/*
 * Code-behind for a phone layout of a Xamarin.Forms products view, with store, category, grade and
 * school filters and a search bar. The constructor gives each list a row template; the store,
 * category and grade rows receive their own list and this view. Once a parent is set, showing or
 * hiding the search bar moves keyboard focus. A new ProductsViewModel binding context runs its
 * search command with empty text, and the school results list appears only after enough characters
 * are typed.
 */
using System.Collections.ObjectModel;
using SELROZO.Anywhere.Common.Controls;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductsPhoneView : ContentView
    {
        private ObservableCollection<Telerik.XamarinForms.Primitives.TabViewItem> RemovedTabs { get; set; } = new ObservableCollection<Telerik.XamarinForms.Primitives.TabViewItem>();

        public ProductsPhoneView()
        {
            InitializeComponent();
            ProductsList.ItemTemplate = new DataTemplate(CreateProductItemCell);
            // Each template gets an array holding the list it belongs to and this view, so a row
            // can reach both its list and the page.
            StoreList.ItemTemplate = new DataTemplate(() => new StoreItemTemplate { parentValues = new object[] { StoreList, this } }.LoadDataTemplate());
            CategoryList.ItemTemplate = new DataTemplate(() => new CategoryItemTemplate { parentValues = new object[] { CategoryList, this } }.LoadDataTemplate());
            GradeFilterList.ItemTemplate = new DataTemplate(() => new GradeFilterItemTemplate { parentValues = new object[] { GradeFilterList, this } }.LoadDataTemplate());
            SchoolResult.ItemTemplate = LoadSchoolNameTemplate();
            BindableLayout.SetItemTemplate(SchoolFilterStack, new DataTemplate(LoadDataTemplate));

            // Only on iOS does the search keyboard capitalize the first letter of sentences.
            if (Device.RuntimePlatform == Device.iOS)
            {
                searchBar.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeSentence);
            }
        }

        #region Overrides
        protected override void OnParentSet()
        {
            // This subscription lets SearchBar_PropertyChanged react when the search bar's
            // visibility changes.
            searchBar.PropertyChanged += SearchBar_PropertyChanged;
            base.OnParentSet();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var viewModel = BindingContext as ProductsViewModel;

            if (viewModel != null)
            {
                // Empty old and new text runs the search with no filter text; a binding context
                // that isn't a ProductsViewModel skips this.
                if (viewModel.SearchCommand.CanExecute(new TextChangedEventArgs("", "")))
                {
                    viewModel.SearchCommand.Execute(new TextChangedEventArgs("", ""));
                }
            }
            
            // The minimal iOS style is set on every binding context change, whatever the context
            // is.
            searchBar.On<iOS>().SetSearchBarStyle(UISearchBarStyle.Minimal);
        }
        #endregion

        #region Methods
        private void SearchBar_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // if the property that changed was "IsVisible"
            if (e.PropertyName == Xamarin.Forms.VisualElement.IsVisibleProperty.PropertyName)
            {
                // if the searchbar just got visible the we should focus the entry
                // else we should unfocus it so the the keyboard will hide
                if (searchBar.IsVisible)
                    searchBar.Focus();
                else
                    searchBar.Unfocus();
            }
        }

        
        private void OnSearchSchoolsTextChanged(object sender, TextChangedEventArgs e)
        {
            // Results show only from three characters up: "ab" hides the list, "abc" shows it;
            // null or empty text hides it too.
            if (!string.IsNullOrEmpty(SchoolSearchEntry.Text))
            {
                if (SchoolSearchEntry.Text.Length > 2)
                {
                    SchoolResult.IsVisible = true;
                }
                else
                {
                    SchoolResult.IsVisible = false;
                }
            }
            else
            {
                SchoolResult.IsVisible = false;
            }
        }

       
        #endregion
    }
}
