/*
 * Parses BER-TLV data, given as a hex string or as bytes, into a tree of BerTag objects, and turns
 * tags back into hex TLV strings. BerEncoding walks the bytes one TLV at a time and recurses into
 * constructed tags, so each BerTag's Children hold its nested TLVs. A BerTag keeps its whole
 * encoded TLV and cuts the value out of it on demand. EmvHelper's extension methods take the
 * parsed tags and write tag, length and value back as hex. The collection form writes only
 * top-level tags found on a fixed list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CALNOREN.Card.Reader.Devices.C2X
{
    internal  class BerEncoding
    {
        public static ICollection<BerTag> Parse(string tlv)
        {
            // Only null or blank input is rejected here. An odd-length string makes the last
            // Substring run past the end and throw, and any non-hex pair makes Convert.ToByte
            // throw.
            if (string.IsNullOrWhiteSpace(tlv)) throw new ArgumentException("tlv");

            return Parse(GetBytes(tlv));
        }

        public static ICollection<BerTag> Parse(byte[] bytes)
        {
            // This overload rejects empty input, but the recursive overload below accepts an empty
            // value and simply adds nothing.
            if (bytes == null || bytes.Length == 0) throw new ArgumentException("bytes");
            var list = new List<BerTag>();
            Parse(bytes, list);
            return list;
        }

        /// <summary>
        /// Appends each TLV found in bytes to result, in order. tagBegin marks where the current
        /// TLV starts, and index moves through its tag, length and value bytes. A constructed tag's
        /// children go into that tag's own Children collection, so result only ever receives the
        /// TLVs of this level.
        /// </summary>
        public static void Parse(byte[] bytes, ICollection<BerTag> result)
        {
            var length = bytes.Length;
            var index = 0;
            var tagBegin = 0;

            while (index < length)
            {
                // Zero bytes between TLVs are skipped as padding, and tagBegin moves past them so
                // they never become part of the next tag's Data.
                if (bytes[index] == 0x00)
                {
                    ++index;
                    tagBegin = index;
                    continue;
                }

                // tag bit 6 indicates whether the value is primitive or constructed
                var isConstructed = (bytes[index] & 0x20) == 0x20;
                // tag's last 5 bits is 0x1f, meaning tag is multi-byte. otherwise 1-byte tag
                var isTwoBytes = (bytes[index] & 0x1f) == 0x1f;
                // Walks the further tag bytes while each has bit 8 set, stopping on the first one
                // without it. For 9F 02, 0x9F has low bits 0x1F, index moves to 0x02, bit 8 is
                // clear, and the loop breaks.
                while (isTwoBytes)
                {
                    if (++index >= length) throw new ArgumentException("bytes");
                    if ((bytes[index] & 0x80) != 0x80) break;
                }

                // After this step index points at the length byte, and a tag with nothing after it
                // is rejected.
                ++index;  // increment for last tag byte
                if (index >= length) throw new ArgumentException("bytes");

                // Joins the tag bytes big-endian into one int, so 9F 02 gives 0x9F02 and a single
                // 0x82 gives 0x82.
                var tag = GetInt(bytes, tagBegin, index - tagBegin);

                // A length byte with bit 8 set is long form, and its low five bits count the
                // length bytes that follow. For 81 C8 the count is 1 and the length is 200; for a
                // plain 06 it is 6.
                var twoByteLength = (bytes[index] & 0x80) == 0x80;
                var lengthByteCount = bytes[index] & 0x1F;
                // More than four length bytes cannot fit an int, and the length bytes must lie
                // inside the buffer.
                if (twoByteLength && (lengthByteCount > 4 || index + 1 + lengthByteCount > length))
                    throw new ArgumentException("bytes");

                var tagLength = twoByteLength
                    ? GetInt(bytes, index + 1, lengthByteCount)
                    : bytes[index];

                // increment to value start
                index = twoByteLength ? index + lengthByteCount + 1 : index + 1;

                // Four length bytes with the top bit set give a negative int, which is rejected
                // here. The value must also fit in the bytes that remain.
                if (tagLength < 0 || tagLength > length - index)
                    throw new ArgumentException("bytes");

                // increment based on tag length
                index += tagLength;

                // subarray the tag from complete byte array
                var fullTagBytes = new byte[index - tagBegin];
                // Data keeps the whole encoded TLV (tag, length and value), not only the value.
                Array.Copy(bytes, tagBegin, fullTagBytes, 0, index - tagBegin);

                // The value offset is the header size. For 9F 02 06 followed by six bytes, Data
                // has 9 bytes and the value starts at offset 3.
                var currentTlv = new BerTag(tag, tagLength, fullTagBytes.Length - tagLength, fullTagBytes);

                // add to parent result collection
                result.Add(currentTlv);

                // check for nested TLV structure to parse from value byte array
                if (isConstructed)
                    Parse(currentTlv.Value, currentTlv.Children);

                tagBegin = index;
            }
        }

        /// <summary>
        /// Reads two characters at each even index and turns them into one byte, so "9F02" gives {
        /// 0x9F, 0x02 }.
        /// </summary>
        private static byte[] GetBytes(string hexString)
        {
            return Enumerable.Range(0, hexString.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hexString.Substring(x, 2), 16))
                .ToArray();
        }

        /// <summary>
        /// Big-endian accumulation: each byte shifts the result left by eight. A length of zero
        /// returns 0.
        /// </summary>
        private static int GetInt(IReadOnlyList<byte> data, int offset, int length)
        {
            var result = 0;
            for (var i = 0; i < length; i++)
                result = result << 8 | data[offset + i];
            return result;
        }
    }

    /// <summary>
    /// One parsed TLV. Data holds the raw encoded bytes, _valueOffset and Length locate the value
    /// inside them, and Children is filled by the parser only when the tag is constructed.
    /// </summary>
    internal class BerTag
    {
        private readonly int _valueOffset;

        public BerTag(int tag, int length, int valueOffset, byte[] data)
        {
            Tag = tag;
            Length = length;
            Data = data;
            Children = new List<BerTag>();
            _valueOffset = valueOffset;
        }
        public int Tag { get; }
        public int Length { get; }
        public byte[] Data { get; }

        /// <summary>
        /// Both are worked out on every read: Description from the lookup below, HexValue as
        /// uppercase two-digit hex of a fresh Value copy.
        /// </summary>
        public string Description { get { return GetDescription(); } }
        public string HexValue { get { return GetHexString(Value); } }

        /// <summary>
        /// Returns a new array on each access, so changing the result never alters Data.
        /// </summary>
        public byte[] Value
        {
            get
            {
                var value = new byte[Length];
                Array.Copy(Data, _valueOffset, value, 0, Length);
                return value;
            }
        }

        /// <summary>
        /// Starts empty and stays empty for primitive tags, because the parser adds to it only for
        /// constructed ones.
        /// </summary>
        public ICollection<BerTag> Children { get; set; }

        private static string GetHexString(byte[] arr)
        {
            var sb = new StringBuilder(arr.Length * 2);
            foreach (var singleByte in arr)
                sb.AppendFormat("{0:X2}", singleByte);
            return sb.ToString();
        }

        /// <summary>
        /// Maps a joined tag number to a readable name. Tags not listed give "Unknown Tag", so
        /// multi-byte tags must be compared in their joined form, such as 0x5F20.
        /// </summary>
        private string GetDescription()
        {
            switch (Tag)
            {
                case 0x42:
                    return "Issuer Identification Number (IIN)";

                case 0x4F:
                    return "Application Dedicated File (ADF) Name";

                case 0x50:
                    return "Application Label";

                case 0x57:
                    return "Track 2 Equivalent Data";

                case 0x5A:
                    return "Application Primary Account Number (PAN)";

                case 0x5F20:
                    return "Cardholder Name";

                case 0x5F24:
                    return "Application Expiration Date";

                case 0x5F25:
                    return "Application Effective Date";

                case 0x5F28:
                    return "Issuer Country Code";

                case 0x5F2A:
                    return "Transaction Currency Code";

                case 0x5F2D:
                    return "Language Preference";

                case 0x5F30:
                    return "Service Code";

                case 0x5F34:
                    return "Application Primary Account Number (PAN) Sequence Number";

                case 0x5F36:
                    return "Transaction Currency Exponent";

                case 0x5F50:
                    return "Issuer URL";

                case 0x5F53:
                    return "International Bank Account Number (IBAN)";

                case 0x5F54:
                    return "Bank Identifier Code (BIC)";

                case 0x5F55:
                    return "Issuer Country Code (alpha2 format)";

                case 0x5F56:
                    return "Issuer Country Code (alpha3 format)";

                case 0x5F57:
                    return "Account Type";

                case 0x61:
                    return "Application Template";

                case 0x6F:
                    return "File Control Information (FCI) Template";

                case 0x82:
                    return "Application Interchange Profile";

                case 0x89:
                    return "Authorisation Code";

                case 0x8A:
                    return "Authorisation Response Code";

                case 0x8C:
                    return "Card Risk Management Data Object List 1";

                case 0x8D:
                    return "Card Risk Management Data Object List 2";

                case 0x8E:
                    return "Cardholder Verification Method (CVM) List";

                case 0x8F:
                    return "Certification Authority Public Key Index";

                case 0x90:
                    return "Issuer Public Key Certificate";

                case 0x91:
                    return "Issuer Authentication Data";

                case 0x92:
                    return "Issuer Public Key Remainder";

                case 0x93:
                    return "Signed Static Application Data";

                case 0x94:
                    return "Application File Locator (AFL)";

                case 0x95:
                    return "Terminal Verification Results";

                case 0x97:
                    return "Transaction Certificate Data Object List (TDOL)";

                case 0x98:
                    return "Transaction Certificate (TC) Hash Value";

                case 0x99:
                    return "Transaction Personal Identification Number (PIN) Data";

                case 0x9A:
                    return "Transaction Date";

                case 0x9B:
                    return "Transaction Status Information";

                case 0x9C:
                    return "Transaction Type";

                case 0x9D:
                    return "Directory Definition File (DDF) Name";

                case 0x9F01:
                    return "Acquirer Identifier";

                case 0x9F02:
                    return "Amount, Authorised (Numeric)";

                case 0x9F03:
                    return "Amount, Other (Numeric)";

                case 0x9F04:
                    return "Amount, Other (Binary)";

                case 0x9F05:
                    return "Application Discretionary Data";

                case 0x9F06:
                    return "Application Identifier (AID) - terminal";

                case 0x9F07:
                    return "Application Usage Control";

                case 0x9F08:
                    return "Application Version Number";

                case 0x9F09:
                    return "Application Version Number";

                case 0x9F0B:
                    return "Cardholder Name Extended";

                case 0x9F0D:
                    return "Issuer Action Code - Default";

                case 0x9F0E:
                    return "Issuer Action Code - Denial";

                case 0x9F0F:
                    return "Issuer Action Code - Online";

                case 0x9F10:
                    return "Issuer Application Data";

                case 0x9F11:
                    return "Issuer Code Table Index";

                case 0x9F12:
                    return "Application Preferred Name";

                case 0x9F13:
                    return "Last Online Application Transaction Counter (ATC) Register";

                case 0x9F14:
                    return "Lower Consecutive Offline Limit";

                case 0x9F15:
                    return "Merchant Category Code";

                case 0x9F16:
                    return "Merchant Identifier";

                case 0x9F17:
                    return "Personal Identification Number (PIN) Try Counter";

                case 0x9F18:
                    return "Issuer Script Identifier";

                case 0x9F1A:
                    return "Terminal Country Code";

                case 0x9F1B:
                    return "Terminal Floor Limit";

                case 0x9F1C:
                    return "Terminal Identification";

                case 0x9F1D:
                    return "Terminal Risk Management Data";

                case 0x9F1E:
                    return "Interface Device (IFD) Serial Number";

                case 0x9F1F:
                    return "Track 1 Discretionary Data";

                case 0x9F20:
                    return "Track 2 Discretionary Data";

                case 0x9F21:
                    return "Transaction Time";

                case 0x9F22:
                    return "Certification Authority Public Key Index";

                case 0x9F23:
                    return "Upper Consecutive Offline Limit";

                case 0x9F26:
                    return "Application Cryptogram";

                case 0x9F27:
                    return "Cryptogram Information Data";

                case 0x9F2D:
                    return "ICC PIN Encipherment Public Key Certificate";

                case 0x9F2E:
                    return "ICC PIN Encipherment Public Key Exponent";

                case 0x9F2F:
                    return "ICC PIN Encipherment Public Key Remainder";

                case 0x9F32:
                    return "Issuer Public Key Exponent";

                case 0x9F33:
                    return "Terminal Capabilities";

                case 0x9F34:
                    return "Cardholder Verification Method (CVM) Results";

                case 0x9F35:
                    return "Terminal Type";

                case 0x9F36:
                    return "Application Transaction Counter (ATC)";

                case 0x9F37:
                    return "Unpredictable Number";

                case 0x9F38:
                    return "Processing Options Data Object List (PDOL)";

                case 0x9F39:
                    return "Point-of-Service (POS) Entry Mode";

                case 0x9F66:
                    return "Terminal Transaction Qualifiers";

                default:
                    return "Unknown Tag";
            }
        }
    }

    /// <summary>
    /// Extension methods that write BerTag objects back to hex TLV text. Writing a tag whose value
    /// is longer than 127 bytes uses a long-form length.
    /// </summary>
    internal static class EmvHelper
    {
        /// <summary>
        /// The allowlist the collection form of ToHexString checks. A tag not listed here is
        /// dropped from its output. 0x9f6e is the same number as 0x9F6E.
        /// </summary>
        private static bool ShouldInclude(int tag)
        {
            switch (tag)
            {
                case 0x9F02:
                case 0x9F03:
                case 0x9F26:
                case 0x82:
                case 0x9F36:
                case 0x9F1A:
                case 0x95:
                case 0x5F2A:
                case 0x9A:
                case 0x9C:
                case 0x9F37:
                case 0x4F:
                case 0x9F10:
                case 0x9F40:
                case 0x50:
                case 0x9F12:
                case 0x5F34:
                case 0x9F07:
                case 0x9F08:
                case 0x9F09:
                case 0x8A:
                case 0x9F34:
                case 0x9F27:
                case 0x9F1E:
                case 0x9F0D:
                case 0x9F0E:
                case 0x9F0F:
                case 0x5F28:
                case 0x9F39:
                case 0xFFC6:
                case 0xFFC7:
                case 0xFFC8:
                case 0x9F35:
                case 0x9F33:
                case 0x9B:
                case 0x9F21:
                case 0x9F06:
                case 0x9F7C:
                case 0x84:
                case 0x9f6e:
                case 0x9F4C:
                case 0x9F5B:
                case 0x9F41:
                case 0x9F66:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Looks only at the given collection, not at Children, so a tag nested inside a template
        /// is written only if the caller passes that nested collection. Included tags keep their
        /// input order.
        /// </summary>
        public static string ToHexString(this ICollection<BerTag> tags)
        {
            var sb = new StringBuilder();
            foreach (var tag in tags)
            {
                if (ShouldInclude(tag.Tag))
                {
                    // X2 gives at least two digits, so 0x82 becomes "82" and 0x9F02 becomes
                    // "9F02", matching the joined form the parser built.
                    sb.Append($"{tag.Tag:X2}");
                    sb.Append(WriteLength(tag.Length) ?? "");
                    sb.Append(tag.HexValue ?? "");
                }
            }

            return sb.ToString();
        }
        /// <summary>
        /// Writes one tag with no allowlist check.
        /// </summary>
        public static string ToHexString(this BerTag tag)
        {
            var sb = new StringBuilder();
            sb.Append($"{tag.Tag:X2}");
            sb.Append(WriteLength(tag.Length) ?? "");
            sb.Append(tag.HexValue ?? "");
  

            return sb.ToString();
        }

        private static string GetHexString(byte[] arr)
        {
            var sb = new StringBuilder(arr.Length * 2);
            foreach (var singleByte in arr)
                sb.AppendFormat("{0:X2}", singleByte);

          
            return sb.ToString();
        }

        /// <summary>
        /// Encodes a length as hex BER length bytes. Null gives "80"; 0 to 127 give one byte, so 6
        /// gives "06". A negative value passes the 127 check, and the checked cast then throws
        /// OverflowException.
        /// </summary>
        private static string WriteLength(int? length)
        {
            MemoryStream ms = new MemoryStream();
            if (length == null)
            {
                ms.WriteByte(0x80);
                return GetHexString(ms.ToArray());
            }

            if (length <= 127)
            {
                ms.WriteByte(checked((byte)length));
                return  GetHexString(ms.ToArray());
            }

            byte numLenBytes;
            // Picks the fewest bytes that can hold the length: 200 needs one, 300 needs two.
            if (length <= 0xFF)
                numLenBytes = 1;
            else if (length <= 0xFFFF)
                numLenBytes = 2;
            else if (length <= 0xFFFFFF)
                numLenBytes = 3;
            else if (length <= 0xFFFFFFFF)
                numLenBytes = 4;
            else return null;
            // The first byte has bit 8 set and the byte count below it, so 200 starts with 0x81
            // and 300 with 0x82.
            ms.WriteByte((byte)(numLenBytes | 0x80));
            for (var i = numLenBytes - 1; i >= 0; i--)
            {
                // Writes the length big-endian. For 300 with two bytes, i=1 gives 0x01 and i=0
                // gives 0x2C, so the result is "82012C".
                var currByte = (byte)((length >> (8 * i)) & 0xFF);
                ms.WriteByte(currByte);              
            }
            return GetHexString(ms.ToArray());
        }
    }
}
