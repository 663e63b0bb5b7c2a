/*
 * Builds a template tree: a grid with two columns that shows the templated parent's
 * AnimationContent in the first column and its BusyContent, centred, in the second.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        private object LoadDataTemplate()
        {
            // "Auto, Auto" sizes each column to fit its content, so the two presenters sit side by
            // side.
            Grid grid = new Grid
            {
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto, Auto")
            };
            ContentPresenter content = new ContentPresenter();
            content.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));
            grid.Children.Add(content);
            ContentPresenter busyContent = new ContentPresenter();
            // Column 1 puts the busy content to the right of the first presenter, which stays in
            // the default column 0.
            busyContent.SetValue(Grid.ColumnProperty, 1);
            busyContent.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));
            busyContent.HorizontalOptions = LayoutOptions.Center;
            grid.Children.Add(busyContent);
            return grid;
        }
    }
}
