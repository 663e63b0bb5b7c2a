/*
 * Builds the grid for one bill denomination on the end-of-day reconciliation page. Row 0 holds a
 * currency caption. Row 1 holds a count editor with stepper buttons, an equals sign, and a
 * read-only amount. Item-level bindings such as BillValue, BillCount and BillAmount read the bill
 * item. Commands and device orientation instead come from the binding contexts of two elements
 * found by name in this page's name scope. Resources are looked up on the page first and then on
 * the application, and several casts need those resources to exist.
 */
namespace SELROZO.Anywhere.Views
{
	public partial class EndOfDayReconciliation : global::SELROZO.Anywhere.Common.Pages.BaseContentPage<global::SELROZO.Anywhere.ViewModels.EndOfDayReconciliationViewModel>
	{
		/// <summary>
		/// Looks in the page's resources first, then the application's, and returns null when
		/// neither has the key.
		/// </summary>
		object FindTemplateResource (string key)
		{
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return value;
			if (global::Xamarin.Forms.Application.Current != null && global::Xamarin.Forms.Application.Current.Resources.TryGetValue (key, out value))
				return value;
			return null;
		}

		/// <summary>
		/// The layout has two rows (star, then auto) and three columns (star, a fixed 30, star):
		/// the count editor goes left, the equals sign in the middle, and the amount on the right.
		/// </summary>
		global::Xamarin.Forms.Grid LoadBillDetailsTemplate ()
		{
			var textColor = global::Xamarin.Forms.Color.FromRgb (20, 20, 20);
			// The elements named EndOfDayReconciliationPage and EndOfDayCountPage serve as binding
			// sources. Their BindingContext supplies orientation and commands, while each bill
			// item supplies the rest.
			var reconciliationPage = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Element> (this, "EndOfDayReconciliationPage");
			var countPage = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Element> (this, "EndOfDayCountPage");
			var isAndroid = global::Xamarin.Forms.Device.RuntimePlatform == global::Xamarin.Forms.Device.Android;
			var isIOS = global::Xamarin.Forms.Device.RuntimePlatform == global::Xamarin.Forms.Device.iOS;

			var grid = new global::Xamarin.Forms.Grid ();
			grid.RowDefinitions.Add (new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Star });
			grid.RowDefinitions.Add (new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Auto });
			grid.ColumnDefinitions.Add (new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star });
			grid.ColumnDefinitions.Add (new global::Xamarin.Forms.ColumnDefinition { Width = 30 });
			grid.ColumnDefinitions.Add (new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star });

			var billValueLabel = new global::Xamarin.Forms.Label {
				// The MediumFont resource must be an OnPlatform<string>; its implicit conversion
				// picks the string for the running platform.
				TextColor = textColor,
				FontFamily = (string)(global::Xamarin.Forms.OnPlatform<string>)FindTemplateResource ("MediumFont"),
				FontSize = 14,
			};
			// The caption formats BillValue as currency, for example 20 becomes "$20.00 Bills"
			// under en-US.
			billValueLabel.SetBinding (global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding ("BillValue", stringFormat: "{0:C} Bills"));
			global::Xamarin.Forms.Grid.SetRow (billValueLabel, 0);
			global::Xamarin.Forms.Grid.SetColumn (billValueLabel, 0);
			global::Xamarin.Forms.Grid.SetColumnSpan (billValueLabel, 3);
			// This trigger shares its condition with amountTrigger below. While BillValue matches
			// "1", the caption narrows to columns 0 and 1 so the "Amount" caption can sit in
			// column 2 of the same row.
			var billValueTrigger = new global::Xamarin.Forms.DataTrigger (typeof (global::Xamarin.Forms.Label)) {
				Binding = new global::Xamarin.Forms.Binding ("BillValue"),
				Value = "1",
			};
			billValueTrigger.Setters.Add (new global::Xamarin.Forms.Setter { Property = global::Xamarin.Forms.Grid.ColumnSpanProperty, Value = 2 });
			billValueLabel.Triggers.Add (billValueTrigger);
			grid.Children.Add (billValueLabel);

			var countBorder = new global::Telerik.XamarinForms.Primitives.RadBorder {
				BorderColor = textColor,
			};
			// A corner radius of 8 and a thin 0.5 outline frame the count editor. The border takes
			// grid row 1, column 0.
			countBorder.SetValue (global::Telerik.XamarinForms.Primitives.RadBorder.CornerRadiusProperty, new global::Xamarin.Forms.Thickness (8));
			countBorder.SetValue (global::Telerik.XamarinForms.Primitives.RadBorder.BorderThicknessProperty, new global::Xamarin.Forms.Thickness (0.5));
			global::Xamarin.Forms.Grid.SetRow (countBorder, 1);
			global::Xamarin.Forms.Grid.SetColumn (countBorder, 0);

			var countGrid = new global::Xamarin.Forms.Grid {
				Margin = new global::Xamarin.Forms.Thickness (5, 0, 3, 0),
			};
			// Fixed 30-wide side columns hold the stepper buttons around a star column for the
			// count entry.
			countGrid.RowDefinitions.Add (new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Auto });
			countGrid.ColumnDefinitions.Add (new global::Xamarin.Forms.ColumnDefinition { Width = 30 });
			countGrid.ColumnDefinitions.Add (new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star });
			countGrid.ColumnDefinitions.Add (new global::Xamarin.Forms.ColumnDefinition { Width = 30 });
			// While the reconciliation page's CurrentDeviceOrientation matches "Portrait", this
			// trigger replaces the columns with 20, star, 20. Outside portrait, the 30-wide
			// columns come back.
			var portraitTrigger = new global::Xamarin.Forms.DataTrigger (typeof (global::Xamarin.Forms.Grid)) {
				Binding = new global::Xamarin.Forms.Binding ("BindingContext.CurrentDeviceOrientation", source: reconciliationPage),
				Value = "Portrait",
			};
			portraitTrigger.Setters.Add (new global::Xamarin.Forms.Setter {
				Property = global::Xamarin.Forms.Grid.ColumnDefinitionsProperty,
				Value = new global::Xamarin.Forms.ColumnDefinitionCollection {
					new global::Xamarin.Forms.ColumnDefinition { Width = 20 },
					new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star },
					new global::Xamarin.Forms.ColumnDefinition { Width = 20 },
				},
			});
			countGrid.Triggers.Add (portraitTrigger);

			// Unboxing a Color from a null lookup result throws, so every Color resource used here
			// must exist.
			var decrementButton = new global::SELROZO.Anywhere.Views.StyleControls.IconButton {
				ButtonBackgroundColor = (global::Xamarin.Forms.Color)FindTemplateResource ("PrimaryLightBlueSelectedItemBGColor"),
				ButtonTextColor = (global::Xamarin.Forms.Color)FindTemplateResource ("PrimaryDarkBlueTextColor"),
				ButtonMargin = new global::Xamarin.Forms.Thickness (-2, 3, -3, 3),
			};
			decrementButton.SetValue (global::SELROZO.Anywhere.Views.StyleControls.IconButton.ButtonTextProperty, "\uF068");
			// With no Grid.SetColumn, the decrease and clear buttons share column 0.
			// BillsDecrementIcon and BillsClearIcon decide which of them shows.
			decrementButton.SetBinding (global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding ("BillsDecrementIcon"));
			// Both buttons send the bill item (path ".") to the count page's
			// EODQuantityDecreaseCommand.
			decrementButton.SetBinding (global::SELROZO.Anywhere.Views.StyleControls.IconButton.CommandProperty, new global::Xamarin.Forms.Binding ("BindingContext.EODQuantityDecreaseCommand", source: countPage));
			decrementButton.SetBinding (global::SELROZO.Anywhere.Views.StyleControls.IconButton.CommandParameterProperty, new global::Xamarin.Forms.Binding ("."));
			countGrid.Children.Add (decrementButton);

			var clearButton = new global::SELROZO.Anywhere.Views.StyleControls.IconButton {
				ButtonBackgroundColor = (global::Xamarin.Forms.Color)FindTemplateResource ("RedButtonBGColor"),
				ButtonTextColor = (global::Xamarin.Forms.Color)FindTemplateResource ("RedTextColor"),
				ButtonBorderColor = (global::Xamarin.Forms.Color)FindTemplateResource ("RedButtonShadowColor"),
				ButtonMargin = new global::Xamarin.Forms.Thickness (-2, 3, -3, 3),
			};
			clearButton.SetValue (global::SELROZO.Anywhere.Views.StyleControls.IconButton.ButtonTextProperty, "\uF00D");
			clearButton.SetBinding (global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding ("BillsClearIcon"));
			// The clear button calls the same decrease command as the decrement button, with the
			// same item parameter.
			clearButton.SetBinding (global::SELROZO.Anywhere.Views.StyleControls.IconButton.CommandProperty, new global::Xamarin.Forms.Binding ("BindingContext.EODQuantityDecreaseCommand", source: countPage));
			clearButton.SetBinding (global::SELROZO.Anywhere.Views.StyleControls.IconButton.CommandParameterProperty, new global::Xamarin.Forms.Binding ("."));
			countGrid.Children.Add (clearButton);

			var countEntry = new global::Telerik.XamarinForms.Input.RadEntry {
				HeightRequest = 34,
				BackgroundColor = global::Xamarin.Forms.Color.Transparent,
				Style = (global::Xamarin.Forms.Style)FindTemplateResource ("CountEntryStyle"),
				AutomationId = "BillCountEntry",
			};
			// The count is two-way, so typing writes BillCount on the item, and command-driven
			// changes to BillCount show up in the entry.
			countEntry.SetBinding (global::Telerik.XamarinForms.Input.RadEntry.TextProperty, new global::Xamarin.Forms.Binding ("BillCount", global::Xamarin.Forms.BindingMode.TwoWay));
			global::Xamarin.Forms.Grid.SetColumn (countEntry, 1);
			countEntry.SetValue (global::Telerik.XamarinForms.Input.RadEntry.KeyboardProperty, global::Xamarin.Forms.Keyboard.Numeric);
			// The base padding depends on platform: Android gets a top inset of 3, iOS none, and
			// other platforms keep the style's value.
			if (isAndroid)
				countEntry.Padding = new global::Xamarin.Forms.Thickness (0, 3, 0, 0);
			else if (isIOS)
				countEntry.Padding = new global::Xamarin.Forms.Thickness (0);
			countEntry.SetValue (global::Telerik.XamarinForms.Input.RadEntry.HorizontalTextAlignmentProperty, global::Xamarin.Forms.TextAlignment.Center);
			// Every text change calls the count page's EODQuantityChangedCommand, with no command
			// parameter set.
			var quantityChangedBehavior = new global::SELROZO.Anywhere.Views.Behaviors.EventToCommandBehavior ();
			quantityChangedBehavior.SetValue (global::SELROZO.Anywhere.Views.Behaviors.EventToCommandBehavior.EventNameProperty, "TextChanged");
			quantityChangedBehavior.SetBinding (global::SELROZO.Anywhere.Views.Behaviors.EventToCommandBehavior.CommandProperty, new global::Xamarin.Forms.Binding ("BindingContext.EODQuantityChangedCommand", source: countPage));
			countEntry.Behaviors.Add (quantityChangedBehavior);

			// The landscape padding is worked out once, while the template is built. Phones get
			// (-1, 3, 0, 0) on Android and (-1, 0, 0, 0) on iOS, Android tablets get (0, 3, 0, 0),
			// and everything else gets zero.
			var landscapePadding = new global::Xamarin.Forms.Thickness ();
			if (global::Xamarin.Forms.Device.Idiom == global::Xamarin.Forms.TargetIdiom.Phone) {
				if (isAndroid)
					landscapePadding = new global::Xamarin.Forms.Thickness (-1, 3, 0, 0);
				else if (isIOS)
					landscapePadding = new global::Xamarin.Forms.Thickness (-1, 0, 0, 0);
			} else if (global::Xamarin.Forms.Device.Idiom == global::Xamarin.Forms.TargetIdiom.Tablet && isAndroid) {
				landscapePadding = new global::Xamarin.Forms.Thickness (0, 3, 0, 0);
			}
			// While orientation matches "Landscape", the trigger applies that padding. When
			// orientation changes away, the platform padding set above returns.
			var landscapeTrigger = new global::Xamarin.Forms.DataTrigger (typeof (global::Telerik.XamarinForms.Input.RadEntry)) {
				Binding = new global::Xamarin.Forms.Binding ("BindingContext.CurrentDeviceOrientation", source: reconciliationPage),
				Value = "Landscape",
			};
			landscapeTrigger.Setters.Add (new global::Xamarin.Forms.Setter { Property = global::Telerik.XamarinForms.Input.RadEntry.PaddingProperty, Value = landscapePadding });
			landscapeTrigger.Setters.Add (new global::Xamarin.Forms.Setter { Property = global::Telerik.XamarinForms.Input.RadEntry.HorizontalTextAlignmentProperty, Value = global::Xamarin.Forms.TextAlignment.Center });
			countEntry.Triggers.Add (landscapeTrigger);
			countGrid.Children.Add (countEntry);

			var incrementButton = new global::SELROZO.Anywhere.Views.StyleControls.IconButton {
				ButtonBackgroundColor = (global::Xamarin.Forms.Color)FindTemplateResource ("PrimaryLightBlueSelectedItemBGColor"),
				ButtonTextColor = (global::Xamarin.Forms.Color)FindTemplateResource ("PrimaryDarkBlueTextColor"),
				ButtonMargin = new global::Xamarin.Forms.Thickness (-3, 3, 0, 3),
			};
			incrementButton.SetValue (global::SELROZO.Anywhere.Views.StyleControls.IconButton.ButtonTextProperty, "\uF067");
			// Column 2, the right-hand 30- or 20-wide slot, holds the increase button.
			global::Xamarin.Forms.Grid.SetColumn (incrementButton, 2);
			// The increase button sends the bill item to the count page's
			// EODQuantityIncreaseCommand.
			incrementButton.SetBinding (global::SELROZO.Anywhere.Views.StyleControls.IconButton.CommandProperty, new global::Xamarin.Forms.Binding ("BindingContext.EODQuantityIncreaseCommand", source: countPage));
			incrementButton.SetBinding (global::SELROZO.Anywhere.Views.StyleControls.IconButton.CommandParameterProperty, new global::Xamarin.Forms.Binding ("."));
			countGrid.Children.Add (incrementButton);

			countBorder.Content = countGrid;
			grid.Children.Add (countBorder);

			// The equals sign goes in the fixed middle column of row 1, between the count and the
			// amount.
			var equalsLabel = new global::Xamarin.Forms.Label {
				Text = "=",
				TextColor = textColor,
				FontSize = 24,
				HorizontalOptions = global::Xamarin.Forms.LayoutOptions.CenterAndExpand,
				VerticalTextAlignment = global::Xamarin.Forms.TextAlignment.Center,
			};
			global::Xamarin.Forms.Grid.SetRow (equalsLabel, 1);
			global::Xamarin.Forms.Grid.SetColumn (equalsLabel, 1);
			grid.Children.Add (equalsLabel);

			// The caption starts hidden and shows only while amountTrigger's condition holds.
			var amountLabel = new global::Xamarin.Forms.Label {
				Text = "Amount",
				TextColor = (global::Xamarin.Forms.Color)FindTemplateResource ("SecondaryDisabledButtonTextColor"),
				FontSize = 16,
				IsVisible = false,
				VerticalOptions = global::Xamarin.Forms.LayoutOptions.EndAndExpand,
			};
			var amountTrigger = new global::Xamarin.Forms.DataTrigger (typeof (global::Xamarin.Forms.Label)) {
				Binding = new global::Xamarin.Forms.Binding ("BillValue"),
				Value = "1",
			};
			// When BillValue matches "1", the caption becomes visible and moves to row 0, column
			// 2, the space the narrowed bill-value label leaves free.
			amountTrigger.Setters.Add (new global::Xamarin.Forms.Setter { Property = global::Xamarin.Forms.VisualElement.IsVisibleProperty, Value = true });
			amountTrigger.Setters.Add (new global::Xamarin.Forms.Setter { Property = global::Xamarin.Forms.Grid.RowProperty, Value = 0 });
			amountTrigger.Setters.Add (new global::Xamarin.Forms.Setter { Property = global::Xamarin.Forms.Grid.ColumnProperty, Value = 2 });
			amountLabel.Triggers.Add (amountTrigger);
			grid.Children.Add (amountLabel);

			// A border coloured with LightGrayColor and a corner radius of 8 frames the amount in
			// row 1, column 2.
			var amountBorder = new global::Telerik.XamarinForms.Primitives.RadBorder {
				BorderColor = (global::Xamarin.Forms.Color)FindTemplateResource ("LightGrayColor"),
			};
			amountBorder.SetValue (global::Telerik.XamarinForms.Primitives.RadBorder.CornerRadiusProperty, new global::Xamarin.Forms.Thickness (8));
			global::Xamarin.Forms.Grid.SetColumn (amountBorder, 2);
			global::Xamarin.Forms.Grid.SetRow (amountBorder, 1);
			amountBorder.SetValue (global::Telerik.XamarinForms.Primitives.RadBorder.BorderThicknessProperty, new global::Xamarin.Forms.Thickness (1));

			// The entry is disabled, so it only displays the amount and takes no input.
			var amountEntry = new global::Telerik.XamarinForms.Input.RadEntry {
				HeightRequest = 34,
				IsEnabled = false,
			};
			// BillAmount is bound one-way and formatted as currency, for example 40 shows as
			// "$40.00" under en-US.
			amountEntry.SetBinding (global::Telerik.XamarinForms.Input.RadEntry.TextProperty, new global::Xamarin.Forms.Binding ("BillAmount", global::Xamarin.Forms.BindingMode.OneWay, stringFormat: "{0:C}"));
			if (isAndroid)
				amountEntry.Padding = new global::Xamarin.Forms.Thickness (5, 3, 0, 0);
			amountEntry.SetValue (global::Telerik.XamarinForms.Input.RadEntry.TextColorProperty, textColor);
			// Values set directly on the entry, such as TextColor, outrank style setters, so the
			// CountEntryStyle applied here cannot change them.
			amountEntry.Style = (global::Xamarin.Forms.Style)FindTemplateResource ("CountEntryStyle");
			amountBorder.Content = amountEntry;
			grid.Children.Add (amountBorder);

			return grid;
		}
	}
}
