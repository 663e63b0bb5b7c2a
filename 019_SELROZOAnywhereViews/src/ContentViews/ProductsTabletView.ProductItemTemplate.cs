/*
 * Builds one product tile for the tablet list: a clipped frame whose grid has an image row and a
 * 22-unit name row. The image row overlays a rounded image frame, a centred name label bound to
 * HasImageSource and a barcode indicator in the top-right corner. Static resources and the
 * idiom-dependent font size go through ProvideMarkupValue. It gives each markup extension a
 * service provider holding the target's parents followed by parentValues, so lookups start at the
 * element and move outward. parentValues must be set before LoadDataTemplate runs.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace SELROZO.Anywhere.Views.ContentViews {

public partial class ProductsTabletView : Xamarin.Forms.ContentView {
	private sealed partial class ProductItemTemplate {
		internal object[] parentValues;

		internal object LoadDataTemplate()
		{
			var cell = new ListViewTemplateCell ();
			// Each cell gets a fresh name scope. It is attached to the cell and passed to every
			// markup extension through ProvideMarkupValue.
			var nameScope = new NameScope ();
			NameScope.SetNameScope (cell, nameScope);

			var cellFrame = new Frame () {HasShadow = false, IsClippedToBounds = true, Padding = new Thickness (0)};
			// Each parents array lists the target first and then its containers up to the cell,
			// nearest first.
			cellFrame.BackgroundColor = (Color) ProvideMarkupValue (new StaticResourceExtension {Key = "BackgroundGrayColor"}, new object [] {cellFrame, cell}, VisualElement.BackgroundColorProperty, nameScope, 873, 78);

			var cellGrid = new Grid () {ColumnSpacing = 0, RowSpacing = 0, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand};
			// Row 0 takes whatever height is left after the fixed 22-unit name row below it.
			cellGrid.RowDefinitions.Add (new RowDefinition () {Height = (GridLength) new GridLengthTypeConverter ().ConvertFromInvariantString ("*")});
			cellGrid.RowDefinitions.Add (new RowDefinition () {Height = (GridLength) new GridLengthTypeConverter ().ConvertFromInvariantString ("22")});

			// CornerRadius 8 rounds the image background, and the outer frame's IsClippedToBounds
			// keeps content inside the cell.
			var imageFrame = new Frame () {AutomationId = "TabletImageGrayColorBackground", Padding = new Thickness (0), HasShadow = false, CornerRadius = 8f};
			imageFrame.BackgroundColor = (Color) ProvideMarkupValue (new StaticResourceExtension {Key = "ImageBackgroundGrayColor"}, new object [] {imageFrame, cellGrid, cellFrame, cell}, VisualElement.BackgroundColorProperty, nameScope, 880, 118);
			var productImage = new Image ();
			Grid.SetRow (productImage, 0);
			productImage.SetBinding (Image.SourceProperty, "ImageSource");
			productImage.Aspect = Aspect.AspectFill;
			imageFrame.Content = productImage;
			cellGrid.Children.Add (imageFrame);

			var imageProductNameLabel = new Label ();
			// The label is visible only while the item's HasImageSource is true. It sits in row 0,
			// over the image.
			imageProductNameLabel.SetBinding (VisualElement.IsVisibleProperty, "HasImageSource");
			imageProductNameLabel.HorizontalOptions = LayoutOptions.Center;
			imageProductNameLabel.SetBinding (Label.TextProperty, "ProductName");
			imageProductNameLabel.TextColor = (Color) ProvideMarkupValue (new StaticResourceExtension {Key = "PrimaryColor"}, new object [] {imageProductNameLabel, cellGrid, cellFrame, cell}, Label.TextColorProperty, nameScope, 887, 81);
			imageProductNameLabel.FontAttributes = (FontAttributes) new FontAttributesConverter ().ConvertFromInvariantString ("Bold");
			imageProductNameLabel.FontFamily = (string) ProvideMarkupValue (new StaticResourceExtension {Key = "MediumFont"}, new object [] {imageProductNameLabel, cellGrid, cellFrame, cell}, Label.FontFamilyProperty, nameScope, 889, 81);
			imageProductNameLabel.HorizontalTextAlignment = (TextAlignment) new TextAlignmentConverter ().ConvertFromInvariantString ("Center");
			imageProductNameLabel.VerticalOptions = LayoutOptions.Center;
			imageProductNameLabel.FontSize = 25;
			imageProductNameLabel.LineBreakMode = LineBreakMode.WordWrap;
			imageProductNameLabel.AutomationId = "TabletImageProductName";
			cellGrid.Children.Add (imageProductNameLabel);

			// Padding of 5 on the right, top and bottom, together with End and Start options,
			// places the indicator in the top-right corner of row 0.
			var barcodeGrid = new Grid () {Padding = new Thickness (0, 5, 5, 5)};
			var barcodeIndicator = new Image () {AutomationId = "TabletProductImageBarcodeIndicator", BackgroundColor = Color.Black, Source = (ImageSource) new ImageSourceConverter ().ConvertFromInvariantString ("barcode_indicator")};
			// The indicator shows only while the item's HasBarcode is true.
			barcodeIndicator.SetBinding (VisualElement.IsVisibleProperty, "HasBarcode");
			barcodeIndicator.HorizontalOptions = LayoutOptions.End;
			barcodeIndicator.VerticalOptions = LayoutOptions.Start;
			barcodeGrid.Children.Add (barcodeIndicator);
			cellGrid.Children.Add (barcodeGrid);

			var nameLayout = new StackLayout () {Margin = new Thickness (0, 3, 0, 0), HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.End};
			Grid.SetRow (nameLayout, 1);
			var productNameLabel = new Label () {MaxLines = 1};
			productNameLabel.SetBinding (Label.TextProperty, "ProductName");
			// These components equal 54/255, 47/255 and 45/255. That is the same colour as
			// FromRgb(54, 47, 45) in CreateProductItemCell.
			productNameLabel.TextColor = new Color (0.21176470816135406, 0.18431372940540314, 0.1764705926179886, 1);
			productNameLabel.FontAttributes = (FontAttributes) new FontAttributesConverter ().ConvertFromInvariantString ("Bold");
			productNameLabel.FontFamily = (string) ProvideMarkupValue (new StaticResourceExtension {Key = "MediumFont"}, new object [] {productNameLabel, nameLayout, cellGrid, cellFrame, cell}, Label.FontFamilyProperty, nameScope, 905, 85);
			productNameLabel.HorizontalTextAlignment = (TextAlignment) new TextAlignmentConverter ().ConvertFromInvariantString ("Start");
			productNameLabel.VerticalOptions = LayoutOptions.StartAndExpand;
			// OnIdiomExtension supplies "14" on phones and "16" on tablets. The cast requires the
			// extension to hand back a double.
			productNameLabel.FontSize = (double) ProvideMarkupValue (new OnIdiomExtension {Phone = "14", Tablet = "16"}, new object [] {productNameLabel, nameLayout, cellGrid, cellFrame, cell}, Label.FontSizeProperty, nameScope, 908, 85);
			// Names are kept to one line and truncated at the end, so long names still fit the
			// fixed 22-unit row.
			productNameLabel.LineBreakMode = LineBreakMode.TailTruncation;
			productNameLabel.AutomationId = "TabletProductName";
			nameLayout.Children.Add (productNameLabel);
			cellGrid.Children.Add (nameLayout);

			cellFrame.Content = cellGrid;
			cell.View = cellFrame;
			return cell;
		}

		object ProvideMarkupValue(IMarkupExtension extension, object[] parents, BindableProperty property, INameScope nameScope, int line, int position)
		{
			// Example: a local parents array of 4 and two parentValues give 6 entries. Indexes 0
			// to 3 come from this cell and 4 to 5 from parentValues. A null parentValues throws
			// NullReferenceException on Length.
			var allParents = new object [parents.Length + parentValues.Length];
			parents.CopyTo (allParents, 0);
			parentValues.CopyTo (allParents, parents.Length);
			var serviceProvider = new XamlServiceProvider ();
			// One object serves as both IProvideValueTarget and IReferenceProvider, so target
			// lookups and name references see the same parents and name scope.
			var valueTarget = new SimpleValueTargetProvider (allParents, property, nameScope);
			serviceProvider.Add (typeof(IProvideValueTarget), valueTarget);
			serviceProvider.Add (typeof(IReferenceProvider), valueTarget);
			// The line and position passed in go into the line info, so errors raised by the
			// extension report them.
			serviceProvider.Add (typeof(IXmlLineInfoProvider), new XmlLineInfoProvider (new XmlLineInfo (line, position)));
			return extension.ProvideValue (serviceProvider);
		}
	}
    }
}
