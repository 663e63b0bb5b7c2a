/*
 * Code-behind for the invoice page that resets the table's items source each time the page appears
 * and builds a busy-overlay template. The template stacks a half-transparent black box under a
 * centered frame, whose two presenters show the templated parent's AnimationContent and
 * BusyContent.
 */
namespace SELROZO.Anywhere.Views
{
   using SELROZO.Anywhere.Common.Pages;
   using SELROZO.Anywhere.ViewModels;
   using Xamarin.CommunityToolkit.UI.Views;
   using Xamarin.Forms;

   public partial class InvoiceMain : BaseContentPage<InvoiceMainViewModel>
   {
      public InvoiceMain()
      {
         this.InitializeComponent();
      }

      protected override void OnAppearing()
      {
         base.OnAppearing();

         // Telerik DataGrid control does not empty when navigating off page by standard means.
         // https://www.telerik.com/forums/( so work around)
         this.Table.ClearValue(ListView.ItemsSourceProperty);
      }

      private static ControlTemplate CreateBusyTemplate()
      {
         // The factory runs once per templated control, so each control gets its own overlay grid.
         return new ControlTemplate(() =>
         {
            Grid grid = new Grid();
            // Added first, so the dimming box sits beneath the frame in the grid's single cell.
            grid.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.5 });

            ContentPresenter animation = new ContentPresenter();
            animation.SetBinding(ContentPresenter.ContentProperty, new Binding("AnimationContent", source: RelativeBindingSource.TemplatedParent));

            ContentPresenter busy = new ContentPresenter { HorizontalOptions = LayoutOptions.Center };
            busy.SetBinding(ContentPresenter.ContentProperty, new Binding("BusyContent", source: RelativeBindingSource.TemplatedParent));

            StackLayout stack = new StackLayout();
            stack.Children.Add(animation);
            stack.Children.Add(busy);

            grid.Children.Add(new Frame
            {
               HorizontalOptions = LayoutOptions.Center,
               VerticalOptions = LayoutOptions.Center,
               Content = stack
            });

            return grid;
         });
      }
   }
}
