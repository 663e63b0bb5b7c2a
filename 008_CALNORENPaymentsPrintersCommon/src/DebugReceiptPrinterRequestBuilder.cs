/*
 * Builds a receipt as plain text instead of printer commands, with a default line width of 30
 * columns. Every append path goes through HandleNewLines, which splits on line feeds and passes
 * each line through HandleTabs. HandleTabs pads columns against the configured tab stops and
 * tracks the current column in _lineLocation. Centering helpers cut long text into width-sized
 * chunks and pad each one. Bold, barcode and alignment leave no mark, a cut becomes a dashed line,
 * and GetCommands returns the buffer as ASCII bytes.
 */
using CALNOREN.Payments.Printers.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CALNOREN.Payments.Printers.Common
{
    public class DebugReceiptPrinterRequestBuilder : IPrinterRequestBuilder
    {
        public int LineWidth { get; set; } = 30;
        StringBuilder _receiptBuffer;
        Alignment _alignment;
        int[] _tabStops;
        /// <summary>
        /// Column reached on the current output line. It is reset at each line feed and carried
        /// across appends without one, so tab padding continues from where earlier text ended.
        /// </summary>
        int _lineLocation;

        public DebugReceiptPrinterRequestBuilder()
        {
            _receiptBuffer = new StringBuilder();
        }

        public void Align(Alignment alignment)
        {
            _alignment = alignment;
        }

        /// <summary>
        /// Single tab char entered per column in the text.
        /// (we may want to change this to two spaces or something for our internal printer and the symphony raster printer)
        /// 
        /// Pad out to the tab stop as needed--assumes the string does not already have spaces embedded in it.
        /// </summary>
        string HandleTabs(string text)
        {
            // Each tab-separated piece is padded on the right to its tab stop minus the current
            // column. With stops {0, 10} at column 0, "Item\t5.00" gives "Item" (pad 0, column 4),
            // then "5.00" padded to 6 as "5.00  " (column 10). Pieces beyond the stops stay
            // unpadded, as do all pieces when the stops are null or empty.
            StringBuilder sb = new StringBuilder();

            var indexOfTabs = text.Split('\t');
            
            for(var index = 0; index < indexOfTabs.Length; index++)
            {
                int padCount = 0;
                if(_tabStops?.Length > index)
                {
                    // Math.Max keeps the pad at zero when text already runs past the stop.
                    padCount = Math.Max(0, _tabStops[index] - _lineLocation);
                }

                var columnData = indexOfTabs[index].PadRight(padCount);
                _lineLocation += columnData.Length;
                sb.Append(columnData);
            }

            return sb.ToString();
        }

        public void Append(string value)
        {
           
            HandleNewLines(value);
            
        }

        public void AppendRaster(string value)
        {
             HandleNewLines(value);
        }

        //we aren't going to hit the buffer with tab characters so don't bother doing anything special here.
        public IEnumerable<string> Split(string str, int n)
        {
            // Rejects null or empty input and chunk sizes below 1.
            if (string.IsNullOrEmpty(str) || n < 1)
            {
                throw new ArgumentException();
            }

            for (int i = 0; i < str.Length; i += n)
            {
                // The last chunk is shorter when the length is not a multiple of n: 45 characters
                // with n = 30 yield chunks of 30 and 15.
                yield return str.Substring(i, Math.Min(n, str.Length - i));
            }
        }

        public void AppendCenteredLine(string value)
        {
            //Obvs if we use this for more than the send hospital tender report this will need to be enhanced. 
            if (value.Length > LineWidth)
            {
                var substrings = Split(value, LineWidth);
                foreach (var sub in substrings)
                {
                    AppendLine(Center(sub, LineWidth, ' '));
                }
            }
            else
            {
                AppendLine(Center(value, LineWidth, ' '));
            }
        }

        public void AppendRasterCenteredLine(string value)
        {
            //Obvs if we use this for more than the send hospital tender report this will need to be enhanced.
            if (value.Length > (LineWidth - 8))
            {
                // Raster text is centered within 8 fewer columns than LineWidth, which is 22 at
                // the default width.
                var substrings = Split(value, LineWidth - 8);
                foreach (var sub in substrings)
                {
                    AppendRasterLine(Center(sub, LineWidth - 8, ' '));
                }
            }
            else
            {
                AppendRasterLine(Center(value, LineWidth - 8, ' '));
            }
        }

        public void AppendFormat(string value, params object[] args)
        {
            string formattedValue = string.Format(value, args);
            Append(formattedValue);
        }

        public void AppendRasterFormat(string value, params object[] args)
        {
            string formattedValue = string.Format(value, args);
            AppendRaster(formattedValue);
        }


        void HandleNewLines(string value)
        {
            if (value.Contains('\n'))
            {
                var lines = value.Split('\n');
                // When the text ends with a line feed, Split leaves an empty final piece, and that
                // piece is skipped so no extra blank line appears. Otherwise the last piece also
                // gets a line ending, so "a\n" writes one line and "a\nb" writes two.
                for (int i = 0; i < (lines.Length - (lines[lines.Length - 1].Length > 0 ? 0 : 1)); i++)
                {
                    _lineLocation = 0;
                    var expandedValue = HandleTabs(lines[i]);
                    _receiptBuffer.AppendLine(expandedValue);
                    _lineLocation = 0;
                }

            }
            else
            {
                // Text with no line feed joins the current line and keeps _lineLocation, so later
                // appends continue the column count.
                _receiptBuffer.Append(HandleTabs(value));
            }
        }


        public void AppendLine()
        {
            AppendLine("");
        }

        public void AppendLine(string value)
        {
            HandleNewLines(value + '\n');
        }

        public void AppendRasterLine(string value)
        {
            HandleNewLines(value + '\n');
        }

        public void AppendBarcode(string barcode)
        {

        }

        public void Bold(bool enabled)
        {
            
        }

        public void ClearHorizontalTabs()
        {
            // An empty array disables padding just as a null one does, since no index passes the
            // length check.
            _tabStops = new int[0];
        }

        public void ConfigureHorizontalTabs(params int[] tabs)
        {
            _tabStops = tabs;
        }

        public void Cut(CutType cutType)
        {
            AppendLine(Center(" CUT ", LineWidth, '-'));
        }

        public void EndDocument()
        {
        }

        public byte[] GetCommands()
        {
            var result = _receiptBuffer.ToString();
            return Encoding.ASCII.GetBytes(result);
            
        }

        public void Initialize()
        {
           
        }

        string Center(string str, int totalWidth, char paddingChar = ' ')
        {
            // Odd leftover space goes to the right. For " CUT " at width 30, 25 columns are left
            // over, so padLeft is 12 + 5 = 17, giving 12 pad characters before the text and 13
            // after. Text already at or over the width comes back unchanged.
            int spaces = totalWidth - str.Length;
            int padLeft = spaces / 2 + str.Length;
            return str.PadLeft(padLeft, paddingChar).PadRight(totalWidth, paddingChar);
        }


    }
}
