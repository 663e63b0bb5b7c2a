// Stand-in for ZXing.Net.Mobile.Forms (not served by any registry here): the barcode image view encodes BarcodeValue
// with ZXing.Net in BarcodeFormat and BarcodeOptions and shows it as a PNG drawn with SkiaSharp.
using SkiaSharp;
using Xamarin.Forms;
using ZXing.Common;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingBarcodeImageView : Image
    {
        public static readonly BindableProperty BarcodeFormatProperty = BindableProperty.Create(nameof(BarcodeFormat), typeof(BarcodeFormat), typeof(ZXingBarcodeImageView), BarcodeFormat.QR_CODE, propertyChanged: (b, o, n) => ((ZXingBarcodeImageView)b).Encode());
        public static readonly BindableProperty BarcodeOptionsProperty = BindableProperty.Create(nameof(BarcodeOptions), typeof(EncodingOptions), typeof(ZXingBarcodeImageView), null, propertyChanged: (b, o, n) => ((ZXingBarcodeImageView)b).Encode());
        public static readonly BindableProperty BarcodeValueProperty = BindableProperty.Create(nameof(BarcodeValue), typeof(string), typeof(ZXingBarcodeImageView), null, propertyChanged: (b, o, n) => ((ZXingBarcodeImageView)b).Encode());

        public BarcodeFormat BarcodeFormat { get => (BarcodeFormat)GetValue(BarcodeFormatProperty); set => SetValue(BarcodeFormatProperty, value); }
        public EncodingOptions BarcodeOptions { get => (EncodingOptions)GetValue(BarcodeOptionsProperty); set => SetValue(BarcodeOptionsProperty, value); }
        public string BarcodeValue { get => (string)GetValue(BarcodeValueProperty); set => SetValue(BarcodeValueProperty, value); }

        /// <summary>
        /// This stub draws the image in shared code with SkiaSharp whenever any of the three
        /// properties changes, where ZXing.Net.Mobile.Forms draws it in each platform's renderer.
        /// </summary>
        private void Encode()
        {
            if (string.IsNullOrEmpty(BarcodeValue))
            {
                Source = null;
                return;
            }
            var options = BarcodeOptions ?? new EncodingOptions { Width = 300, Height = 300 };
            var matrix = new MultiFormatWriter().encode(BarcodeValue, BarcodeFormat, options.Width, options.Height, options.Hints);
            using var bitmap = new SKBitmap(matrix.Width, matrix.Height);
            for (var y = 0; y < matrix.Height; y++)
                for (var x = 0; x < matrix.Width; x++)
                    bitmap.SetPixel(x, y, matrix[x, y] ? SKColors.Black : SKColors.White);
            using var data = bitmap.Encode(SKEncodedImageFormat.Png, 100);
            var png = data.ToArray();
            Source = ImageSource.FromStream(() => new MemoryStream(png));
        }
    }
}
