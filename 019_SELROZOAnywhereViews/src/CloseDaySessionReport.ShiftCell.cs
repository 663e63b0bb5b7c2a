/*
 * Builds in code the list cell for one shift in the close-day report: a bottom-bordered grid with
 * five bound text columns and a notes icon button. The columns show name, start, end, starting
 * cash and EOD status. Column widths are parsed from comma-separated strings by
 * ColumnDefinitionCollectionTypeConverter. They are fixed sizes per idiom in portrait and
 * proportional star sizes in landscape, switched by a data trigger. FindResource resolves styles,
 * the currency converter and the icon font, checking the page's resources before the
 * application's.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class CloseDaySessionReport : BaseContentPage<CloseDaySessionReportViewModel>
    {
        private ViewCell CreateShiftCell()
        {
            var columnsConverter = new ColumnDefinitionCollectionTypeConverter();

            var grid = new Grid
            {
                RowSpacing = 0
            };

            if (Device.Idiom == TargetIdiom.Tablet)
            {
                grid.ColumnSpacing = 20;
                grid.Padding = new Thickness(15, 5, 15, 5);
                // On a tablet the five data columns are 140, 125, 125, 100 and 155 wide, and an
                // Auto column holds the notes button.
                grid.ColumnDefinitions = (ColumnDefinitionCollection)columnsConverter.ConvertFromInvariantString("140,125,125,100,155,Auto");
            }
            else if (Device.Idiom == TargetIdiom.Phone)
            {
                grid.ColumnSpacing = 12;
                // On a phone the columns are narrower (50, 55, 55, 40, 82 plus Auto), and a -3 top
                // padding pulls the row content upward. Any other idiom gets no column
                // definitions.
                grid.Padding = new Thickness(10, -3, 10, 0);
                grid.ColumnDefinitions = (ColumnDefinitionCollection)columnsConverter.ConvertFromInvariantString("50,55,55,40,82,Auto");
            }

            // The binding source is the page, so the orientation is read from the page's
            // BindingContext rather than from the cell's Shift. In landscape the stars total 10.6,
            // so the name column gets 2/10.6, about 19% of the width left after spacing.
            var landscapeTrigger = new DataTrigger(typeof(Grid))
            {
                Binding = new Binding("BindingContext.CurrentDeviceOrientation", source: this),
                Value = "Landscape"
            };
            landscapeTrigger.Setters.Add(new Setter
            {
                Property = Grid.ColumnDefinitionsProperty,
                Value = columnsConverter.ConvertFromInvariantString("2*,2*,2*,1.5*,1.6*,1.5*")
            });
            grid.Triggers.Add(landscapeTrigger);

            // Grid.Children.Add(view, left, top) places each label in column 0–4 of row 0.
            grid.Children.Add(CreateCellLabel(nameof(Shift.Name), "NameText"), 0, 0);
            grid.Children.Add(CreateCellLabel(nameof(Shift.StartingDateText), "StartDateText"), 1, 0);
            grid.Children.Add(CreateCellLabel(nameof(Shift.EndingDateText), "EndDateText"), 2, 0);
            // Only the starting-cash column goes through CurrencyConverter. If the resource is
            // missing, the converter is null and the raw value is bound.
            grid.Children.Add(CreateCellLabel(nameof(Shift.StartingCash), "StartCashText", FindResource<IValueConverter>("CurrencyConverter")), 3, 0);
            grid.Children.Add(CreateCellLabel(nameof(Shift.EODStatus), "EODStatusText"), 4, 0);

            var notesButton = new RadButton
            {
                Text = "\uF05A",
                BackgroundColor = Color.Transparent,
                FontSize = 20,
                FontFamily = (OnPlatform<string>)FindResource<object>("IconsFont"),
                AutomationId = "ShowNotesIcon"
            };
            notesButton.SetValue(RadButton.HorizontalContentAlignmentProperty, TextAlignment.Start);
            notesButton.Clicked += ShowNotes;
            // The button's BindingContext is rebound to the shift's NoteMessage. In ShowNotes the
            // sender therefore carries the note text as its context, not the Shift.
            notesButton.SetBinding(BindableObject.BindingContextProperty, new Binding(nameof(Shift.NoteMessage)));
            grid.Children.Add(notesButton, 5, 0);

            var border = new RadBorder
            {
                BorderThickness = new Thickness(0, 0, 0, 1),
                BorderColor = Color.FromHex("#CDCDCD"),
                Content = grid
            };

            return new ViewCell { View = border };
        }

        /// <summary>
        /// Creates a label styled with GridContentText whose Text binds to path on the row item,
        /// with an optional converter.
        /// </summary>
        private Label CreateCellLabel(string path, string automationId, IValueConverter converter = null)
        {
            var label = new Label
            {
                Style = FindResource<Style>("GridContentText"),
                AutomationId = automationId
            };
            label.SetBinding(Label.TextProperty, new Binding(path, converter: converter));
            return label;
        }

        /// <summary>
        /// Looks in the page's resources, then the application's, and returns default(T) when
        /// neither has the key. A value of another type throws InvalidCastException at the cast.
        /// </summary>
        private T FindResource<T>(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (T)value;

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return (T)value;

            return default(T);
        }
    }
}
