/*
 * The receipt designs drive this stream in order: set LineWidth, then call the tab, text and cut
 * methods, and read all bytes with GetCommands once at the end.
 */
namespace CALNOREN.Payments.Printers.Common.Interfaces
{
    public interface IPrinterRequestBuilder
    {
        void Initialize();
        /// <summary>
        /// The designs set this to 32 or 47 and size dashed rules and the signature line from it.
        /// </summary>
        int LineWidth { get; set; }
        void Bold(bool enabled);
        void Align(Alignment alignment);
        void ConfigureHorizontalTabs(params int[] tabs);
        void ClearHorizontalTabs();
        void Cut(CutType cutType);
        void Append(string value);
        void AppendRaster(string value);
        void AppendLine();
        void AppendLine(string value);
        void AppendRasterLine(string value);
        void AppendCenteredLine(string value);
        void AppendRasterCenteredLine(string value);
        void AppendFormat(string value, params object[] args);
        void AppendRasterFormat(string value, params object[] args);
        void AppendBarcode(string barcode);
        void EndDocument();
        byte[] GetCommands();
    }
}
