/*
 * Builds two DataTemplate factories for a card reader list: a gray header row with "Device Name"
 * and "Firmware" titles, and an item row showing each CardReaderDevice's name, a "[Connected]" tag
 * and its firmware. Both use two equal star columns and the same padding, so the item cells line
 * up under the header titles. The item row is wrapped in a ListViewTemplateCell, the cell type the
 * Telerik list view takes.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;



namespace SELROZO.Anywhere.Views
{
    public partial class Settings : BaseContentPage<SettingsViewModel>
    {
        #region - Locals -

        #endregion

        #region - Templates -

        private static DataTemplate CreateCardReaderHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                // Thickness(5, 10) is 5 left and right and 10 top and bottom, and the two star
                // columns split what remains equally, so a 400-wide header leaves 390, or 195 per
                // column.
                var headerGrid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Star }
                    },
                    BackgroundColor = Color.LightGray,
                    Padding = new Thickness(5, 10)
                };

                var deviceNameHeaderLabel = new Label
                {
                    Text = "Device Name",
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    AutomationId = "CardReaderDeviceNameHeaderLabel"
                };
                headerGrid.Children.Add(deviceNameHeaderLabel);

                var firmwareHeaderLabel = new Label
                {
                    Text = "Firmware",
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    AutomationId = "CardReaderFirmwareHeaderLabel"
                };
                // The firmware title goes into column 1, while the device name title stays in
                // column 0 by default.
                Grid.SetColumn(firmwareHeaderLabel, 1);
                headerGrid.Children.Add(firmwareHeaderLabel);

                return headerGrid;
            });
        }

        private static DataTemplate CreateCardReaderItemTemplate()
        {
            return new DataTemplate(() =>
            {
                // The columns and padding match the header, so the name and firmware cells sit
                // under their titles.
                var rowGrid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Star }
                    },
                    Padding = new Thickness(5, 10)
                };

                // Auto columns size the nested grid to its content, so the tag sits 5 units to the
                // right of the name, however long the name is.
                var nameGrid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = GridLength.Auto }
                    },
                    ColumnSpacing = 5
                };

                var deviceNameLabel = new Label
                {
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Start,
                    AutomationId = "CardReaderDeviceName"
                };
                deviceNameLabel.SetBinding(Label.TextProperty, nameof(CardReaderDevice.DeviceName));
                nameGrid.Children.Add(deviceNameLabel);

                var connectedLabel = new Label
                {
                    Text = "[Connected]",
                    FontAttributes = FontAttributes.Bold,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Start,
                    AutomationId = "CardReaderConnectedLabel"
                };
                Grid.SetColumn(connectedLabel, 1);
                // The color is applied only when the application exists and defines GreenColor;
                // otherwise the tag keeps the default text color. A GreenColor value that is not a
                // Color makes the cast throw.
                if (Application.Current != null && Application.Current.Resources.TryGetValue("GreenColor", out var greenColor))
                {
                    connectedLabel.TextColor = (Color)greenColor;
                }
                // Visibility follows IsConnected, so the tag appears only on rows whose device
                // reports being connected.
                connectedLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(CardReaderDevice.IsConnected));
                nameGrid.Children.Add(connectedLabel);

                rowGrid.Children.Add(nameGrid);

                var firmwareLabel = new Label
                {
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Start,
                    AutomationId = "CardReaderFirmware"
                };
                firmwareLabel.SetBinding(Label.TextProperty, nameof(CardReaderDevice.Firmware));
                // The firmware cell goes into column 1, under the Firmware title of the header
                // template.
                Grid.SetColumn(firmwareLabel, 1);
                rowGrid.Children.Add(firmwareLabel);

                return new ListViewTemplateCell { View = rowGrid };
            });
        }

        #endregion
    }
}
