/*
 * Declares a builder contract for printer command streams. Each Append method adds one command to
 * an accumulating sequence, covering text styling, positioning, barcodes, bitmaps, QR and PDF417
 * codes, feeds, cuts, logos, sounds and peripherals. Commands then returns what has been gathered
 * as a byte array. Begin and End methods are declared in pairs for a document and for page mode,
 * but the interface cannot enforce their order, so any ordering rule comes from the
 * implementation.
 */
using System.Drawing;
using System.IO;

namespace ElviVanWrapper
{
    public interface ICommandBuilder
    {
        /// <summary>
        /// Append and AppendRaw each accept either a single byte or a whole array, so bytes can be
        /// added without going through a typed command.
        /// </summary>
        void Append(byte value);
        void Append(byte[] value);
        /// <summary>
        /// Positioning, alignment, emphasis, invert, underline, multiple and feed setters come in a
        /// setting-only form and a form that also takes a byte[] value.
        /// </summary>
        void AppendAbsolutePosition(byte[] value, int position);
        void AppendAbsolutePosition(int position);
        void AppendAlignment(AlignmentPosition position);
        void AppendAlignment(byte[] value, AlignmentPosition position);
        /// <summary>
        /// Barcodes, QR codes and PDF417 each come in three placements: plain, WithAbsolutePosition
        /// taking an int position, and WithAlignment taking an AlignmentPosition.
        /// </summary>
        void AppendBarcode(byte[] value, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri);
        void AppendBarcodeWithAbsolutePosition(byte[] value, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri, int position);
        void AppendBarcodeWithAlignment(byte[] value, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri, AlignmentPosition position);
        /// <summary>
        /// The twelve bitmap methods combine three placements with four argument shapes: diffusion
        /// alone, diffusion with rotation, diffusion with width and bothScale, or all four of
        /// diffusion, width, bothScale and rotation. Each takes the image as a Stream, which is why
        /// System.IO is imported.
        /// </summary>
        void AppendBitmap(Stream stream, bool diffusion, int width, bool bothScale, BitmapConverterRotation rotation);
        void AppendBitmap(Stream stream, bool diffusion, BitmapConverterRotation rotation);
        void AppendBitmap(Stream stream, bool diffusion, int width, bool bothScale);
        void AppendBitmap(Stream stream, bool diffusion);
        void AppendBitmapWithAbsolutePosition(Stream stream, bool diffusion, int width, bool bothScale, BitmapConverterRotation rotation, int position);
        void AppendBitmapWithAbsolutePosition(Stream stream, bool diffusion, BitmapConverterRotation rotation, int position);
        void AppendBitmapWithAbsolutePosition(Stream stream, bool diffusion, int width, bool bothScale, int position);
        void AppendBitmapWithAbsolutePosition(Stream stream, bool diffusion, int position);
        void AppendBitmapWithAlignment(Stream stream, bool diffusion, int width, bool bothScale, BitmapConverterRotation rotation, AlignmentPosition position);
        void AppendBitmapWithAlignment(Stream stream, bool diffusion, BitmapConverterRotation rotation, AlignmentPosition position);
        void AppendBitmapWithAlignment(Stream stream, bool diffusion, int width, bool bothScale, AlignmentPosition position);
        void AppendBitmapWithAlignment(Stream stream, bool diffusion, AlignmentPosition position);
        void AppendBlackMark(BlackMarkType type);
        void AppendCharacterSpace(int space);
        void AppendCodePage(CodePageType type);
        void AppendCutPaper(CutPaperAction action);
        void AppendEmphasis(bool emphasis);
        void AppendEmphasis(byte[] value);
        void AppendFontStyle(FontStyleType type);
        void AppendInitialization(InitializationType type);
        void AppendInternational(InternationalType type);
        void AppendInvert(bool invert);
        void AppendInvert(byte[] value);
        void AppendLineFeed();
        void AppendLineFeed(byte[] value);
        /// <summary>
        /// AppendLineFeed has four overloads: no arguments, a byte[] value, an int line, or a
        /// byte[] value together with an int line.
        /// </summary>
        void AppendLineFeed(int line);
        void AppendLineFeed(byte[] value, int line);
        void AppendLineSpace(int lineSpace);
        void AppendLogo(LogoSize size, int number);
        void AppendMultiple(int width, int height);
        void AppendMultiple(byte[] value, int width, int height);
        void AppendMultipleHeight(int height);
        void AppendMultipleHeight(byte[] value, int height);
        void AppendMultipleWidth(int width);
        void AppendMultipleWidth(byte[] value, int width);
        /// <summary>
        /// Page-mode rotation reuses BitmapConverterRotation, so the same four values Normal,
        /// Right90, Left90 and Rotate180 apply here.
        /// </summary>
        void AppendPageModeRotation(BitmapConverterRotation rotation);
        void AppendPageModeVerticalAbsolutePosition(int position);
        void AppendPdf417(byte[] value, int line, int column, Pdf417Level level, int module, int aspect);
        void AppendPdf417WithAbsolutePosition(byte[] value, int line, int column, Pdf417Level level, int module, int aspect, int position);
        void AppendPdf417WithAlignment(byte[] value, int line, int column, Pdf417Level level, int module, int aspect, AlignmentPosition position);
        void AppendPeripheral(PeripheralChannel channel);
        void AppendPeripheral(PeripheralChannel channel, int time);
        void AppendQrCode(byte[] value, QrCodeModel model, QrCodeLevel level, int cell);
        void AppendQrCodeWithAbsolutePosition(byte[] value, QrCodeModel model, QrCodeLevel level, int cell, int position);
        void AppendQrCodeWithAlignment(byte[] value, QrCodeModel model, QrCodeLevel level, int cell, AlignmentPosition position);
        void AppendRaw(byte value);
        void AppendRaw(byte[] value);
        void AppendSound(SoundChannel channel);
        void AppendSound(SoundChannel channel, int repeat);
        void AppendUnderLine(bool underLine);
        void AppendUnderLine(byte[] value);
        void AppendUnitFeed(int unit);
        void AppendUnitFeed(byte[] value, int unit);
        void BeginDocument();
        /// <summary>
        /// BeginPageMode takes a System.Drawing.Rectangle and a rotation; this signature is the
        /// reason for the System.Drawing import.
        /// </summary>
        void BeginPageMode(Rectangle rectangle, BitmapConverterRotation rotation);
        void EndDocument();
        void EndPageMode();
        /// <summary>
        /// Commands is get-only in the contract, so callers can read the built bytes but cannot
        /// replace them through this interface.
        /// </summary>
        byte[] Commands { get; }
    }
}
