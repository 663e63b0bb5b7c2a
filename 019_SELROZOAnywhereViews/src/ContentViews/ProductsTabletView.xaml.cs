/*
 * Sets up the tablet products screen. The constructor assigns item templates to the product,
 * store, category, grade-filter and school lists, to the school filter stack and to the busy
 * indicator, and on iOS gives the search bar a sentence-capitalizing keyboard. The menu button
 * toggles a slide state that rotates the button, slides the store/category panel and changes the
 * grid column counts. The school search entry shows results only after more than two characters
 * are typed.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Extensions;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using ZXing;
using ZXing.Common;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Views.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductsTabletView
    {
        #region Fields

        ObservableCollection<TabViewItem> RemovedTabs { get; set; } = new ObservableCollection<TabViewItem>();

        /// <summary>
        /// Holds the last requested slide state; each menu tap flips it, and the rotation, slide
        /// and span counts are all derived from it.
        /// </summary>
        private  AnimationSlideState _nextState;
        #endregion

        #region Constructors

        public ProductsTabletView()
        {
            InitializeComponent();
            // The product and grade-filter templates receive their list and this view through
            // parentValues.
            ProductsList.ItemTemplate = new DataTemplate(() => new ProductItemTemplate { parentValues = new object[] { ProductsList, this } }.LoadDataTemplate());
            StoreList.ItemTemplate = new DataTemplate(() => new StoreItemTemplate().LoadDataTemplate());
            CategoryList.ItemTemplate = LoadCategoryTemplate();
            GradeFilterList.ItemTemplate = new DataTemplate(() => new GradeFilterItemTemplate { parentValues = new object[] { GradeFilterList, this } }.LoadDataTemplate());
            SchoolResult.ItemTemplate = CreateSchoolItemTemplate();
            BindableLayout.SetItemTemplate(SchoolFilterStack, CreateSchoolFilterTemplate());
            LoadingIndicator.BusyContentTemplate = new ControlTemplate(LoadDataTemplate);
            if (Device.RuntimePlatform == Device.iOS)
            {
                searchBar.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeSentence);
            }
        }

        #endregion

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Reapplied on every binding context change, after the base handler runs.
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.SearchBar.SetSearchBarStyle(searchBar.On<iOS>(), UISearchBarStyle.Minimal);
        }

        #region Events

        

        void MenuButton_OnClickAsync(object sender, EventArgs e)
        {
            // A tap while Out switches to In; from any other state it switches to Out.
            _nextState = _nextState == AnimationSlideState.Out
                ? AnimationSlideState.In
                : AnimationSlideState.Out;

            if (sender is Xamarin.Forms.VisualElement vs)
            {
                // The rotation is not awaited, so the slide and span changes below run without
                // waiting for it. Out turns to 180 degrees and In back to 0, over 750 ms.
                _ = Task.Run(async () =>
                {
                    if (_nextState == AnimationSlideState.Out)
                    {
                        await vs.RotateAnimationAsync(180, 750);
                    }
                    else
                    {
                        await vs.RotateAnimationAsync(0, 750);
                    }
                });
            }

            StoreCatTabLayout.SlideInAndOut("StoreCatTabLayout",_nextState, 250);
           // Out gives 3 portrait and 4 landscape columns; In gives 4 and 6.
           GridLayoutPortrait.SpanCount = _nextState == AnimationSlideState.Out ? 3 : 4;
            GridLayoutLandscape.SpanCount = _nextState == AnimationSlideState.Out ? 4 : 6;

        }

        void OnSearchSchoolsTextChanged(object sender, TextChangedEventArgs e)
        {
            // Null or empty text hides results, as do one or two characters; "abc" shows them.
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
