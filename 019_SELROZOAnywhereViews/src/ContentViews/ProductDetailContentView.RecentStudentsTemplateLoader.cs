/*
 * Builds the recent-students section of the product detail view in code. It is a two-row grid: a
 * header label whose row height and visibility follow the view model of the element named
 * ProductDetailContextView, and below it a RadListView showing the FilteredItems of the element
 * named AutocompleteRemoteSearch. Each list row comes from RecentStudentItemTemplateLoader, which
 * receives the same root view and a longer parent chain. Both fields, parentValues and root, must
 * be set before LoadDataTemplate runs, since both are read without a check.
 */
using Telerik.XamarinForms.DataControls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        private sealed partial class RecentStudentsTemplateLoader
        {
            /// <summary>
            /// Enclosing objects supplied by the creator, innermost first; only used to build the
            /// longer chain for the row loader, and its Length is read, so it must not be null.
            /// </summary>
            internal object[] parentValues;
            /// <summary>
            /// Owning view; every binding source here is found by name on it, and the row loader
            /// gets the same reference.
            /// </summary>
            internal ProductDetailContentView root;

            internal object LoadDataTemplate()
            {
                var grid = new Grid();
                // Gives each loaded grid its own name scope, separate from the root view's.
                NameScope.SetNameScope(grid, new NameScope());

                var headerRow = new RowDefinition();
                // The source is looked up once per loaded template, when this line runs, and the
                // height follows RecentHeaderRowHeight on that element's BindingContext.
                headerRow.SetBinding(RowDefinition.HeightProperty,
                    new Binding("BindingContext.RecentHeaderRowHeight", source: root.FindByName<object>("ProductDetailContextView")));
                grid.RowDefinitions.Add(headerRow);
                // The second row takes the remaining height and holds the list; the label stays in
                // row 0 because it never gets Grid.Row set.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

                var recentLabel = new Label
                {
                    Text = "Recent Students",
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Black,
                    Margin = new Thickness(5, 5, 0, 0)
                };
                // The header is shown only while IsQueueItemSource on the same view model is true.
                recentLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("BindingContext.IsQueueItemSource", source: root.FindByName<object>("ProductDetailContextView")));
                grid.Children.Add(recentLabel);

                var resultsList = new RadListView();
                // The list shows whatever the named search control has in FilteredItems rather
                // than keeping items of its own.
                resultsList.SetBinding(RadListView.ItemsSourceProperty,
                    new Binding("FilteredItems", source: root.FindByName<object>("AutocompleteRemoteSearch")));
                Grid.SetRow(resultsList, 1);

                var itemTemplate = new DataTemplate();
                // Three new slots go in front and the existing chain is shifted by three; for
                // example, 2 parent values give 5 entries: itemTemplate, resultsList, grid, p0,
                // p1.
                var itemParentValues = new object[parentValues.Length + 3];
                System.Array.Copy(parentValues, 0, itemParentValues, 3, parentValues.Length);
                itemParentValues[0] = itemTemplate;
                itemParentValues[1] = resultsList;
                itemParentValues[2] = grid;
                var itemLoader = new RecentStudentItemTemplateLoader
                {
                    parentValues = itemParentValues,
                    root = root
                };
                ((IDataTemplate)itemTemplate).LoadTemplate = itemLoader.LoadDataTemplate;
                // The list calls itemLoader.LoadDataTemplate each time the template creates a row,
                // so every row gets fresh controls.
                resultsList.ItemTemplate = itemTemplate;
                grid.Children.Add(resultsList);

                return grid;
            }

            internal sealed partial class RecentStudentItemTemplateLoader
            {
                internal object[] parentValues;
                internal ProductDetailContentView root;

                // One recent student: tapping it selects the student (SuggestionSelectedCommand) and closes the suggestions.
                internal object LoadDataTemplate()
                {
                    // Row text is the item's FullName.
                    var nameLabel = new Label { TextColor = Color.Black, Margin = new Thickness(10, 5), AutomationId = "RecentStudentName" };
                    nameLabel.SetBinding(Label.TextProperty, "FullName");

                    var tap = new TapGestureRecognizer();
                    // The command lives on the page view model, not on the row item, hence the
                    // named source; the "." binding passes the row item itself as the parameter.
                    tap.SetBinding(TapGestureRecognizer.CommandProperty,
                        new Binding("BindingContext.SuggestionSelectedCommand", source: root.FindByName<object>("ProductDetailContextView")));
                    tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                    // The same tap also raises the root view's handler in addition to running the
                    // command.
                    tap.Tapped += root.SuggestionView_Tapped;
                    nameLabel.GestureRecognizers.Add(tap);

                    // The label is wrapped in a ListViewTemplateCell, the cell type from the
                    // Telerik list view namespace.
                    return new Telerik.XamarinForms.DataControls.ListView.ListViewTemplateCell { View = nameLabel };
                }
            }
        }
    }
}
