using System.CodeDom.Compiler;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;
using ZXing.Common;
using ZXing.Net.Mobile.Forms;

namespace SELROZO.Anywhere.Views.Modals
{
	[XamlFilePath("Modals/ScannerConfigModal.xaml")]
	public partial class ScannerConfigModal : BaseContentPage<ScannerConfigViewModel>
	{
		[GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private BaseContentPage<ScannerConfigViewModel> ScannerConfig;

		private DataTemplate CreateContentPresenterTemplate()
		{
			return new DataTemplate(() => new ContentPresenter());
		}

		private DataTemplate CreateBarcodeTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					Text = "Scan the barcode to enable Application Mode",
					Style = FindStyle("LabelStyleSemiBold"),
					FontAttributes = FontAttributes.Bold,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center,
					FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
					AutomationId = "ScanTheBarcodeToEnableApplicationModeLabel"
				};

				var barcode = new ZXingBarcodeImageView
				{
					BarcodeFormat = BarcodeFormat.CODE_128,
					WidthRequest = 1000d,
					HeightRequest = 75d,
					HorizontalOptions = LayoutOptions.Center,
					VerticalOptions = LayoutOptions.Center,
					BarcodeValue = Device.RuntimePlatform == Device.iOS ? "#FNB00F40002#" : "#FNB00F40003#",
					AutomationId = "BarCodeLabel",
					BarcodeOptions = new EncodingOptions
					{
						Width = 1000,
						Height = 150,
						Margin = 10
					}
				};

				var grid = new Grid
				{
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HorizontalOptions = LayoutOptions.CenterAndExpand
				};
				Grid.SetRow(grid, 1);
				grid.Children.Add(barcode);

				var content = new StackLayout
				{
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					Spacing = 30d
				};
				content.Children.Add(label);
				content.Children.Add(grid);

				var root = new StackLayout
				{
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center
				};
				root.Children.Add(content);

				return root;
			});
		}

		private Style FindStyle(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return (Style)value;
			}

			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
			{
				return (Style)appValue;
			}

			return null;
		}
	}
}
