/*
 * Wraps an inner text entry in a Grid and exposes bindable properties whose change handlers push
 * each new value onto named child views (TheEntry, TheStack, TheIcon, TheGrid, TheWatermark,
 * TheError, TheBorder). The icon handler rebuilds the grid columns and moves the children between
 * them, and changing the icon position replays that same handler. Choosing a mask removes the
 * earlier input behaviors, attaches a new one and sets the keyboard, which the keyboard handler
 * then forwards to the inner entry. Default colors come from application resources, so those keys
 * must exist before this type is first used.
 */
using System.Linq;
using System.Windows.Input;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Views.Behaviors;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.StyleControls
{
	/// <summary>
	/// A custom control for the common Entry control.
	/// </summary>
	public partial class Entry : Grid
	{
		/// <summary>
		/// The Text property
		/// </summary>
		public static readonly BindableProperty TextProperty = BindableProperty.Create(
				nameof(Text),
				typeof(string),
				typeof(Entry),
				string.Empty,
				BindingMode.TwoWay,
				null,
				(b, o, n) =>
				{
					// Null values become empty strings, so a change from null to "" counts as no
					// change and returns early.
					var oldValue = o?.ToString() ?? string.Empty;
					var newValue = n?.ToString() ?? string.Empty;

					if (newValue?.ToString() == oldValue?.ToString())
					{
						return;
					}

					if (!(b is Entry entry))
					{
						return;
					}

					// Only Uppercase and Lowercase write back to the inner entry; for example
					// "abc" with Uppercase sets TheEntry.Text to "ABC". Any other transform leaves
					// TheEntry.Text as it is.
					switch (entry.TextTransform)
					{
						case TextTransform.Uppercase:
							entry.TheEntry.Text = newValue.ToUpper();
							break;
						case TextTransform.Lowercase:
							entry.TheEntry.Text = newValue.ToLower();
							break;
					}

					// TheStack is shown only while the inner entry holds text, read after any
					// transform has been applied.
					entry.TheStack.IsVisible = !string.IsNullOrEmpty(entry.TheEntry.Text);
				});

		/// <summary>
		/// The ErrorText property
		/// </summary>
		public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(
				nameof(ErrorText),
				typeof(string),
				typeof(Entry),
				string.Empty);

		/// <summary>
		/// The text transform property
		/// </summary>
		public static readonly BindableProperty TextTransformProperty = BindableProperty.Create(
				nameof(TextTransform),
				typeof(TextTransform),
				typeof(Entry),
				TextTransform.Default);

		/// <summary>
		/// The Icon changed handler, shared with the Icon position property
		/// </summary>
		private static BindableProperty.BindingPropertyChangedDelegate IconChanged;

		/// <summary>
		/// The Icon property
		/// </summary>
		public static readonly BindableProperty IconProperty = BindableProperty.Create(
				nameof(Icon),
				typeof(string),
				typeof(Entry),
				string.Empty,
				BindingMode.OneWay,
				null,
				IconChanged = (b, o, n) =>
				{
					if (!(b is Entry entry))
					{
						return;
					}

					// An empty or null icon hides the icon and gives the text the whole width in
					// one star column.
					var newValue = n?.ToString() ?? string.Empty;

					if (string.IsNullOrEmpty(newValue))
					{
						entry.TheIcon.IsVisible = false;
						entry.TheGrid.ColumnDefinitions = new ColumnDefinitionCollection
						{
							new ColumnDefinition { Width = GridLength.Star }
						};
					}
					else
					{
						// With the icon on the left, the columns split 1:9, so on a 200-unit width
						// the icon gets 20 and the text 180. The watermark and stack move to
						// column 1.
						if (entry.IconPosition == IconPosition.Left)
						{
							entry.TheGrid.ColumnDefinitions = new ColumnDefinitionCollection
							{
								new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Star) },
								new ColumnDefinition{ Width = new GridLength(9, GridUnitType.Star) }
							};

							entry.TheWatermark.SetValue(Grid.ColumnProperty, 1);
							entry.TheStack.SetValue(Grid.ColumnProperty, 1);

							entry.TheIcon.SetValue(Grid.ColumnProperty, 0);
							entry.TheIcon.Padding = new Thickness(15, 0, 0, 0);

							entry.HorizontalOptions = LayoutOptions.Start;
						}
						else
						{
							// On the right the icon column is Auto, sized to the icon, and the
							// text takes the remaining star column 0.
							entry.TheGrid.ColumnDefinitions = new ColumnDefinitionCollection
							{
								new ColumnDefinition{ Width = new GridLength(9, GridUnitType.Star) },
								new ColumnDefinition{ Width = GridLength.Auto }
							};

							entry.TheWatermark.SetValue(Grid.ColumnProperty, 0);
							entry.TheStack.SetValue(Grid.ColumnProperty, 0);

							entry.TheIcon.SetValue(Grid.ColumnProperty, 1);
							entry.TheIcon.Padding = new Thickness(0, 0, 15, 0);

							entry.HorizontalOptions = LayoutOptions.End;
						}

						entry.TheIcon.IsVisible = true;
					}
				});

		/// <summary>
		/// The MaxLength property
		/// </summary>
		public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(
				nameof(MaxLength),
				typeof(int),
				typeof(Entry),
				300);

		/// <summary>
		/// The Icon font family property
		/// </summary>
		public static readonly BindableProperty IconFontFamilyProperty = BindableProperty.Create(
				nameof(IconFontFamily),
				typeof(string),
				typeof(Entry),
				"FontAwesomeLight");

		/// <summary>
		/// The Icon font size property
		/// </summary>
		public static readonly BindableProperty IconFontSizeProperty = BindableProperty.Create(
				nameof(IconFontSize),
				typeof(double),
				typeof(Entry),
				16d);

		/// <summary>
		/// The Icon position property
		/// </summary>
		public static readonly BindableProperty IconPositionProperty = BindableProperty.Create(
				nameof(IconPosition),
				typeof(IconPosition),
				typeof(Entry),
				IconPosition.Right,
				BindingMode.OneWay,
				null,
				(b, o, n) =>
				{
					if (!(b is Entry entry))
					{
						return;
					}

					// IconChanged was assigned in the initializer of IconProperty, which runs
					// before this property is created, so it is set here. Passing the current icon
					// as both old and new values rebuilds the column layout for the new position.
					var icon = entry.GetValue(IconProperty);
					IconChanged?.Invoke(entry, icon, icon);
				});

		/// <summary>
		/// The Icon color property
		/// </summary>
		public static readonly BindableProperty IconColorProperty = BindableProperty.Create(
				nameof(IconColor),
				typeof(Color),
				typeof(Entry),
				(Color)Application.Current.Resources["SecondaryTextColor"]);

		/// <summary>
		/// The Icon tap command property
		/// </summary>
		public static readonly BindableProperty IconTapCommandProperty = BindableProperty.Create(
				nameof(IconTapCommand),
				typeof(ICommand),
				typeof(Entry));

		/// <summary>
		/// The WatermarkText property
		/// </summary>
		public static readonly BindableProperty WatermarkTextProperty = BindableProperty.Create(
				nameof(WatermarkText),
				typeof(string),
				typeof(Entry),
				string.Empty);

		/// <summary>
		/// The WatermarkTextColor property
		/// </summary>
		public static readonly BindableProperty WatermarkTextColorProperty = BindableProperty.Create(
				nameof(WatermarkTextColor),
				typeof(Color),
				typeof(Entry),
				(Color)Application.Current.Resources["PrimaryWatermarkTextColor"]);

		/// <summary>
		/// The IsPassword property
		/// </summary>
		public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create(
				nameof(IsPassword),
				typeof(bool),
				typeof(Entry),
				false,
				BindingMode.OneWay,
				null,
				(b, o, n) =>
				{
					if (!(b is Entry entry))
					{
						return;
					}

					var valueString = n?.ToString() ?? string.Empty;

					// The value is read through its string form, so the inner entry is masked only
					// when that string parses as true.
					entry.TheEntry.IsPassword = bool.TryParse(valueString, out var value) && value;
				});

		/// <summary>
		/// The IsCanada property
		/// </summary>
		public static readonly BindableProperty IsCanadaProperty = BindableProperty.Create(
				nameof(IsCanada),
				typeof(bool),
				typeof(Entry),
				false,
				BindingMode.OneWay,
				null,
				(b, o, n) =>
				{
					if (!(b is Entry entry) || !(n is bool newValue))
					{
						return;
					}

					// Only an existing zip code behavior is swapped for a new one carrying the
					// flag. If none is attached, this change has no effect until a ZipCode mask
					// adds one.
					var oldBehavior = entry.TheEntry.Behaviors.FirstOrDefault(x => x is RadZipCodeBehavior) as RadZipCodeBehavior;

					if (oldBehavior != null)
					{
						RemoveBehavior(entry, oldBehavior);
						AddBehavior(entry, new RadZipCodeBehavior { IsCanada = newValue });
					}
				});

		/// <summary>
		/// The IsValid property
		/// </summary>
		public static readonly BindableProperty IsValidProperty = BindableProperty.Create(
				nameof(IsValid),
				typeof(bool),
				typeof(Entry),
				true,
				BindingMode.OneWay,
				null,
				(b, o, n) =>
				{
					// Returns when the old value is null or equals the new one. Otherwise the
					// error view shows only when the new value parses as false.
					if (!(b is Entry entry) || (o?.Equals(n) ?? true))
					{
						return;
					}

					entry.TheError.IsVisible =
						(bool.TryParse(n?.ToString(), out var isValid) && !isValid);
				});

		/// <summary>
		/// The IsEnabled property
		/// </summary>
		public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(
				nameof(IsEnabled),
				typeof(bool),
				typeof(Entry),
				true,
				BindingMode.OneWay,
				null,
				(b, o, n) =>
				{
					if (!(b is Entry entry) || (o?.Equals(n) ?? true))
					{
						return;
					}

					var valueString = n?.ToString() ?? string.Empty;

					// A value that parses as false gives the disabled background; any other value
					// gives a transparent one. The same parsed value is then passed to the inner
					// entry.
					if (bool.TryParse(valueString, out var value) && !value)
					{
						entry.TheBorder.BackgroundColor = (Color)Application.Current.Resources["DisabledButtonBackgroundColor"];
					}
					else
					{
						entry.TheBorder.BackgroundColor = Color.Transparent;
					}

					entry.TheEntry.IsEnabled = value;
				});

		/// <summary>
		/// The Keyboard property
		/// </summary>
		public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(
				nameof(Keyboard),
				typeof(Keyboard),
				typeof(Entry),
				Keyboard.Default,
				BindingMode.OneWay,
				null,
				(b, o, n) =>
				{
					// Only real Keyboard values are forwarded; a null or other value leaves the
					// inner entry's keyboard unchanged.
					if (!(b is Entry entry) || !(n is Keyboard value))
					{
						return;
					}

					entry.TheEntry.Keyboard = value;
				});

		/// <summary>
		/// The EntryMask property
		/// </summary>
		public static readonly BindableProperty EntryMaskProperty = BindableProperty.Create(
				nameof(EntryMask),
				typeof(EntryMask),
				typeof(Entry),
				EntryMask.Default,
				BindingMode.OneWay,
				null,
				(b, o, n) =>
				{
					if (!(b is Entry entry) || !(n is EntryMask mask))
					{
						return;
					}

					// The first behavior of each of the five mask types is removed before the new
					// one is added, so switching masks never leaves two of them attached.
					RemoveBehavior(entry, entry.TheEntry?.Behaviors?.FirstOrDefault(x => x is RadPhoneNumberMaskBehavior));
					RemoveBehavior(entry, entry.TheEntry?.Behaviors?.FirstOrDefault(x => x is RadCreditCardBehavior));
					RemoveBehavior(entry, entry.TheEntry?.Behaviors?.FirstOrDefault(x => x is RadZipCodeBehavior));
					RemoveBehavior(entry, entry.TheEntry?.Behaviors?.FirstOrDefault(x => x is RadExpirationDateBehavior));
					RemoveBehavior(entry, entry.TheEntry?.Behaviors?.FirstOrDefault(x => x is RadNumericBehavior));

					// Setting Keyboard runs the keyboard handler, which copies it to the inner
					// entry. Resetting it to Default first means masks without their own keyboard,
					// ZipCode and Default, fall back to it.
					entry.Keyboard = Keyboard.Default;

					switch (mask)
					{
						case EntryMask.PhoneNumber:
							AddBehavior(entry, new RadPhoneNumberMaskBehavior());
							entry.Keyboard = Keyboard.Telephone;
							break;
						case EntryMask.CreditCard:
							AddBehavior(entry, new RadCreditCardBehavior());
							entry.Keyboard = Keyboard.Numeric;
							break;
						case EntryMask.ZipCode:
							AddBehavior(entry, new RadZipCodeBehavior());
							break;
						case EntryMask.Expiration:
							AddBehavior(entry, new RadExpirationDateBehavior());
							entry.Keyboard = Keyboard.Numeric;
							// Expiration, Numeric and Amount cap the inner entry at 5, 3 and 4
							// characters. The other masks leave the inner MaxLength unchanged, so
							// a cap from an earlier mask stays in place.
							entry.TheEntry.MaxLength = 5;
							break;
						case EntryMask.Numeric:
							AddBehavior(entry, new RadNumericBehavior());
							entry.Keyboard = Keyboard.Numeric;
							entry.TheEntry.MaxLength = 3;
							break;
						case EntryMask.Amount:
							AddBehavior(entry, new RadNumericBehavior());
							entry.Keyboard = Keyboard.Numeric;
							entry.TheEntry.MaxLength = 4;
							break;
						// Integer only changes the keyboard and attaches no behavior.
						case EntryMask.Integer:
							entry.Keyboard = Keyboard.Numeric;
							break;
					}
				});
	}
}
