/*
 * Wires the tablet products view to its view model when it is built and restores the layout from
 * the view model's stored page state. The constructor loads the XAML tree first, then Init
 * subscribes to grid property changes, product taps and pull-to-refresh. Init then maps each
 * stored state onto one of four display states through ChangeState: DropDown, List1, List2 or
 * Details. Ordered states also call SetInputTypeForSaleflightView, with true for first-list
 * variants and false for second-list ones. A static factory builds the group header template for
 * the product list: an expand/collapse icon column beside a bold label bound to the group key.
 */
#pragma warning disable RCS1036
#pragma warning disable RCS1037
using System;
using SELROZO.Anywhere.Common.Localization;
using SELROZO.Anywhere.Common.Models;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels.ViewModels.Product;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductsTabletView : ContentView
    {
        #region Constructors

        public ProductsTabletView()
        {
            // InitializeComponent creates the named elements such as FlightDetailsGrid and
            // RefreshView, so Init must run after it or those references would be null.
            InitializeComponent();

            Init();
        }
        #endregion

        #region Private Methods

        private void Init()
        {
            // Init is called only from the constructor, so each of these handlers is attached once
            // per view instance.
            FlightDetailsGrid.PropertyChanged += Grid_PropertyChanged;
            ViewModel.PullToRefreshEnabled = true;
            ViewModel.ProductsTapped += ViewModel_ItemTapped;
            RefreshView.Refreshing += RefreshView_Refreshing;

            // Many stored states collapse onto a few layouts. For example, List2Sold shows List2
            // with no extra step, and any value not listed falls back to DropDown.
            switch (ViewModel.PageState)
            {
                case StateOfPage.DropDown:
                    ChangeState(StateOfPage.DropDown);
                    break;
                case StateOfPage.List1:
                    ChangeState(StateOfPage.List1);
                    break;
                // The current-ordered and List12Ordered states show the first list and also pass
                // true for the input type. Their second-list counterparts below pass false.
                case StateOfPage.List1CurrentOrdered:
                    ChangeState(StateOfPage.List1);
                    SetInputTypeForSaleflightView(true);
                    break;
                case StateOfPage.List12Ordered:
                    ChangeState(StateOfPage.List1);
                    SetInputTypeForSaleflightView(true);
                    break;
                case StateOfPage.List1Direct:
                    ChangeState(StateOfPage.List1);
                    break;
                case StateOfPage.List1Sold:
                    ChangeState(StateOfPage.List1);
                    break;
                case StateOfPage.List1SoldOut:
                    ChangeState(StateOfPage.List1);
                    break;
                case StateOfPage.List1Unpurchased:
                    ChangeState(StateOfPage.List1);
                    break;
                case StateOfPage.List2:
                    ChangeState(StateOfPage.List2);
                    break;
                case StateOfPage.List2CurrentOrdered:
                    ChangeState(StateOfPage.List2);
                    SetInputTypeForSaleflightView(false);
                    break;
                case StateOfPage.List12Ordered2:
                    ChangeState(StateOfPage.List2);
                    SetInputTypeForSaleflightView(false);
                    break;
                case StateOfPage.List2Direct:
                    ChangeState(StateOfPage.List2);
                    break;
                case StateOfPage.List2Sold:
                    ChangeState(StateOfPage.List2);
                    break;
                case StateOfPage.List2SoldOut:
                    ChangeState(StateOfPage.List2);
                    break;
                case StateOfPage.List2Unpurchased:
                    ChangeState(StateOfPage.List2);
                    break;
                case StateOfPage.Details:
                    ChangeState(StateOfPage.Details);
                    break;
                default:
                    ChangeState(StateOfPage.DropDown);
                    break;
            }
        }

        /// <summary>
        /// Every ProductsTapped event switches to Details, whatever its sender or arguments.
        /// </summary>
        private void ViewModel_ItemTapped(object sender, EventArgs e)
        {
            ChangeState(StateOfPage.Details);
        }

        /// <summary>
        /// The lambda runs each time the list creates a header, so every group gets its own Grid.
        /// BackgroundGrayColor, IconsFont and MediumFont are read from the application resources at
        /// that moment, so those keys must exist by then.
        /// </summary>
        private static DataTemplate CreateGroupHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var headerText = new Grid
                {
                    StyleId = "HeaderText",
                    ColumnSpacing = 4,
                    BackgroundColor = (Color)Application.Current.Resources["BackgroundGrayColor"],
                    RowSpacing = 0,
                    Padding = new Thickness(10, 0, 0, 0)
                };
                // Column 0 has a fixed width of 18 and holds the icon. Column 1 has the default
                // star width and takes the rest of the row for the key label.
                headerText.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(18) });
                headerText.ColumnDefinitions.Add(new ColumnDefinition());

                var iconStack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetColumn(iconStack, 0);

                // This text is the default glyph from the icon font. The trigger below replaces it
                // while the group is collapsed.
                var headerId = new Label
                {
                    StyleId = "HeaderId",
                    Text = "\uF078",
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontFamily = (string)Application.Current.Resources["IconsFont"],
                    FontSize = new OnIdiom<double> { Phone = 14, Tablet = 18 },
                    TextColor = Color.Black,
                    AutomationId = "ProductListExpandCollapseIcon"
                };
                // The setter applies while the bound IsExpanded matches Value. When the condition
                // stops matching, the setter is undone and the default glyph returns.
                var collapsedTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsExpanded"),
                    Value = "false"
                };
                collapsedTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "\uF054" });
                headerId.Triggers.Add(collapsedTrigger);

                iconStack.Children.Add(headerId);
                headerText.Children.Add(iconStack);

                var keyStack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetColumn(keyStack, 1);

                var keyLabel = new Label
                {
                    FontSize = new OnIdiom<double> { Phone = 14, Tablet = 21 },
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.Bold,
                    FontFamily = (string)Application.Current.Resources["MediumFont"],
                    TextColor = Color.Black,
                    AutomationId = "ProductListExpandCollapseLabel"
                };
                // Key is read from the header's binding context, so the label shows the group's
                // key.
                keyLabel.SetBinding(Label.TextProperty, "Key");

                keyStack.Children.Add(keyLabel);
                headerText.Children.Add(keyStack);

                // The Grid is the root of the template content, with the icon stack in column 0
                // and the key stack in column 1.
                return headerText;
            });
        }
        #endregion
    }
}
#pragma warning restore RCS1036,RCS1037
