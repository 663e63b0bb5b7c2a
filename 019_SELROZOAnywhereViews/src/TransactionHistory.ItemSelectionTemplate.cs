/*
 * Builds two templates in code for the transaction history page. The first is a row template
 * holding a centred RadCheckBox bound to the row item. The second is a busy overlay that dims the
 * page and shows two presented contents in a centred frame. Resources are looked up by key, first
 * in the page's own dictionary, then in the application's dictionary.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Telerik.XamarinForms.Primitives;

using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views
{
    public partial class TransactionHistory : BaseContentPage<TransactionHistoryViewModel>
    {
        private DataTemplate CreateTransactionItemSelectionTemplate()
        {
            // The factory runs once per created row, so each row gets its own checkbox. Resources
            // are read when the row is built, so a later change to them does not reach rows that
            // already exist.
            return new DataTemplate( () =>
            {
                var layout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };

                var checkBox = new RadCheckBox();
                // Rows whose item has CanBeRefunded false get a disabled checkbox.
                checkBox.SetBinding( VisualElement.IsEnabledProperty, "CanBeRefunded" );
                // PrimaryBlueColor must be defined. A missing key gives null, and unboxing null to
                // Color throws.
                checkBox.CheckedColor = (Color)FindStaticResource( "PrimaryBlueColor" );
                checkBox.SetBinding( VisualElement.BackgroundColorProperty,
                    new Binding( "CanBeRefunded",
                        converter: (IValueConverter)FindStaticResource( "RefundedColorConverter" ),
                        converterParameter: "t" ) );
                // TwoWay writes the user's tick back into the item's IsTransactionItemSelected.
                checkBox.SetBinding( RadCheckBox.IsCheckedProperty, "IsTransactionItemSelected", BindingMode.TwoWay );
                checkBox.AutomationId = "TransactionItemsRow";

                layout.Children.Add( checkBox );

                return layout;
            } );
        }

        private ControlTemplate CreateBusyContentTemplate()
        {
            // TemplateBinding reads AnimationContent and BusyContent from the control this
            // template is applied to, so that control must expose both properties.
            return new ControlTemplate( () =>
            {
                var grid = new Grid();

                // No row or column is set, so the BoxView fills the grid. It is added before the
                // frame, so the frame draws above the half-transparent black layer.
                grid.Children.Add( new BoxView
                {
                    BackgroundColor = Color.Black,
                    Opacity = 0.5
                } );

                var frame = new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };

                var content = new StackLayout();

                var animationPresenter = new ContentPresenter();
                animationPresenter.SetBinding( ContentPresenter.ContentProperty, new TemplateBinding( "AnimationContent" ) );
                content.Children.Add( animationPresenter );

                var busyPresenter = new ContentPresenter();
                busyPresenter.SetBinding( ContentPresenter.ContentProperty, new TemplateBinding( "BusyContent" ) );
                busyPresenter.HorizontalOptions = LayoutOptions.Center;
                content.Children.Add( busyPresenter );

                frame.Content = content;
                grid.Children.Add( frame );

                return grid;
            } );
        }

        /// <summary>
        /// Gives null when neither dictionary holds the key. Because the page is checked first, a
        /// page-level key hides an application-level key with the same name.
        /// </summary>
        private object FindStaticResource( string key )
        {
            if ( Resources != null && Resources.TryGetValue( key, out object value ) )
                return value;

            if ( Application.Current?.Resources != null && Application.Current.Resources.TryGetValue( key, out value ) )
                return value;

            return null;
        }
    }
}
