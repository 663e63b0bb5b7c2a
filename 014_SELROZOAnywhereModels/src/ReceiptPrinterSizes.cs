/*
 * Printer widths with explicit values; TwoInch and ThreeInch are aliases.
 */
namespace SELROZO.Anywhere.Models
{
    public enum ReceiptPrinterSizes
    {
        None = 0,
        Printer2Inch = 1,
        Printer3Inch = 2,
        TwoInch = Printer2Inch,
        ThreeInch = Printer3Inch
    }
}
