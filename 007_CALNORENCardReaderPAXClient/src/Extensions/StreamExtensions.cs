/*
 * Encodes and decodes separator-delimited fields on a Stream, and runs byte exchanges with
 * timeouts and retries. Readers take raw bytes up to, but not past, a separator byte (US by
 * default) and build string, integer, decimal, enum and key=value parsing on top of that. Writers
 * emit UTF-8 text and add separators only between dictionary entries. The LRC helpers XOR message
 * bytes into a checksum. The async helpers either send a message and wait for an acknowledgement
 * byte, answering NAK on failure, or collect a whole reply until it validates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using CALNOREN.Card.Reader.PAX.Client.Models.Common;

namespace CALNOREN.Card.Reader.PAX.Client.Extensions
{
    public static class StreamExtensions
    {
        /// <summary>
        /// Reads one byte and steps Position back so the next read sees it again, so the stream
        /// must allow setting Position.
        /// </summary>
        public static byte Peek(this Stream stream)
        {
            var result = (byte)stream.ReadByte();
            stream.Position--;
            return result;
        }

        /// <summary>
        /// True when the next byte equals the given control character; nothing is consumed.
        /// </summary>
        public static bool Expect(this Stream stream, ControlCharacters controlCharacter)
        {
            return stream.Peek() == (byte)controlCharacter;
        }



        public static decimal ReadDecimal(this Stream stream)
        {
            return ReadDecimal(stream, new byte[] { (byte)ControlCharacters.US });
        }

        public static decimal? ReadNullableDecimal(this Stream stream)
        {
            return ReadNullableDecimal(stream, new byte[] { (byte)ControlCharacters.US });
        }

        /// <summary>
        /// Decimals travel as whole hundredths: a field "1234" reads as 12.34, and an unparseable
        /// field reads as 0.
        /// </summary>
        public static decimal ReadDecimal(this Stream stream, byte[] separators)
        {
            return (decimal)ReadInteger(stream, separators) / 100;
        }

        /// <summary>
        /// An empty field gives null, since null divided by 100 stays null, while "250" gives 2.50.
        /// </summary>
        public static decimal? ReadNullableDecimal(this Stream stream, byte[] separators)
        {
            int denom = 100;
            var n = ReadNullableInteger(stream, separators);
            decimal? d =  n.HasValue ? n.GetValueOrDefault() : default(decimal?);
            return d/denom;
        }

        public static int ReadInteger(this Stream stream)
        {
            return ReadInteger(stream, new byte[] { (byte)ControlCharacters.US });
        }

        public static int? ReadNullableInteger(this Stream stream)
        {
            return ReadNullableInteger(stream, new byte[] { (byte)ControlCharacters.US });
        }

        /// <summary>
        /// A failed parse leaves result at 0, so an empty or non-numeric field reads as 0 rather
        /// than throwing.
        /// </summary>
        public static int ReadInteger(this Stream stream, byte[] separators)
        {
            int result;
            int.TryParse(stream.ReadString(separators), out result);
            return result;
        }

        /// <summary>
        /// Only an empty field maps to null; text that is present but not a number still yields 0.
        /// </summary>
        public static int? ReadNullableInteger(this Stream stream, byte[] separators)
        {
            int parseOutPut;
            string str = stream.ReadString(separators);
            int? result = null;
            if (string.IsNullOrEmpty(str)) return result;

            int.TryParse(str, out parseOutPut);
            result = parseOutPut;
            return result;
        }


        public static T ReadEnum<T>(this Stream stream)
        {
            return ReadEnum<T>(stream, new byte[] { (byte)ControlCharacters.US });
        }

        /// <summary>
        /// Enum.ToObject does not check that the number is a defined member, so an unknown code
        /// comes back as an enum holding that raw value; an empty field becomes the value 0.
        /// </summary>
        public static T ReadEnum<T>(this Stream stream, byte[] separators)
        {
            var intValue = stream.ReadInteger(separators);
            return (T)Enum.ToObject(typeof(T), intValue);
        }

        public static object ReadEnum(this Stream stream, Type type, byte[] separators)
        {
            var intValue = stream.ReadInteger(separators);
            return Enum.ToObject(type, intValue);
        }

        public static string ReadString(this Stream stream)
        {
            return stream.ReadString(new byte[] { (byte)ControlCharacters.US });
        }

        /// <summary>
        /// Seeks back to the saved position even if reading throws, leaving the stream where it
        /// was.
        /// </summary>
        public static string PeekString(this Stream stream, byte[] separators)
        {
            var position = stream.Position;
            try
            {
                return stream.ReadString(separators);
            }
            finally
            {
                stream.Seek(position, SeekOrigin.Begin);
            }
        }

        /// <summary>
        /// The separator itself stays unread, so the caller must consume it before the next field;
        /// an empty field yields null, not an empty string.
        /// </summary>
        public static string ReadString(this Stream stream, byte[] separators)
        {
            var field = stream.ReadField(separators);
            string result = null;
            if (field.Length > 0)
            {
                result = Encoding.UTF8.GetString(field, 0, field.Length);
         }
            return result;
        }

        /// <summary>
        /// Requires '=' after at least one character, so the key is never empty; splitting into at
        /// most two parts keeps any later '=' inside the value. Otherwise the default pair with a
        /// null Key is returned.
        /// </summary>
        public static KeyValuePair<string, string> ReadKeyValuePair(this Stream stream, byte[] seperators)
        {
            var result = new KeyValuePair<string, string>();
            var line = stream.ReadString(seperators);
            if (line?.IndexOf('=') > 0)
            {
                var keyValue = line.Split(new[] { '=' }, 2);
                if (keyValue.Length == 2)
                    result = new KeyValuePair<string, string>(keyValue[0], keyValue[1]);
            }
            return result;
        }

        /// <summary>
        /// Reads key=value entries until the stream ends or an FS or ETX byte is next, which is
        /// left unread. A US before an entry is skipped, entries without a usable key are dropped,
        /// and Dictionary.Add throws if a key repeats.
        /// </summary>
        public static Dictionary<string, string> ReadDictionary(this Stream stream, byte[] seperators)
        {
            var result = new Dictionary<string, string>();
            while (stream.Position <= stream.Length - 1)
            {
                if (stream.Peek() == (byte)ControlCharacters.US) stream.ReadByte();
                else if (stream.Peek() == (byte)ControlCharacters.FS || stream.Peek() == (byte)ControlCharacters.ETX) break;

                var item = stream.ReadKeyValuePair(seperators);
                if (item.Key != null)
                    result.Add(item.Key, item.Value);
            }
            return result;
        }

        public static byte[] ReadField(this Stream stream)
        {
            return stream.ReadField(new byte[] { (byte)ControlCharacters.US });
        }

        /// <summary>
        /// Copies bytes until a separator is next or the stream ends; the separator stays in the
        /// stream.
        /// </summary>
        public static byte[] ReadField(this Stream stream, byte[] separators)
        {
            using (var ms = new MemoryStream())
            {
                while (stream.Position != stream.Length && !CheckSeparators(stream.Peek(), separators))
                {
                    ms.WriteByte((byte)stream.ReadByte());
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes the underlying value as decimal digits, e.g. EntryMode.Chip as "4"; a non-enum
        /// struct writes nothing.
        /// </summary>
        public static void WriteEnum<T>(this Stream stream, T enm) where T : struct
        {
            if (typeof(T).GetTypeInfo().IsEnum)
                stream.WriteString(Convert.ToInt32(enm).ToString());
        }

        public static void WriteEnum(this Stream stream, object enm)
        {
            if (enm.GetType().GetTypeInfo().IsEnum)
                stream.WriteString(Convert.ToInt32(enm).ToString());
        }

        public static void WriteString(this Stream stream, string s)
        {
            if (s == null) return;
            var bytes = Encoding.UTF8.GetBytes(s);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// US goes before every entry except the first, so three entries give a=1 US b=2 US c=3
        /// with no trailing separator; entry order follows the dictionary's key enumeration.
        /// </summary>
        public static void WriteDictionary(this Stream stream, Dictionary<string, string> dictionary)
        {
            if (dictionary == null) return;
            var first = false;
            foreach (var key in dictionary.Keys)
            {
                if (first) stream.WriteByte((byte)ControlCharacters.US);
                stream.WriteString(key + "=" + dictionary[key]);
                first = true;
            }
        }

        /// <summary>
        /// Multiplies by 100 and casts to int, which drops any remaining fraction toward zero:
        /// 12.345 becomes "1234", the inverse of ReadDecimal.
        /// </summary>
        public static void WriteDecimal(this Stream stream, decimal d)
        {
            stream.WriteString(((int)(d * 100)).ToString());
        }

        /// <summary>
        /// Null or empty writes nothing, so no byte marks an absent field.
        /// </summary>
        public static void WriteField(this Stream stream, string field)
        {
            if (string.IsNullOrEmpty(field)) return;
            stream.WriteString(field);
        }

        /// <summary>
        /// XORs every byte from start to the end of the buffer; the whole buffer is copied,
        /// regardless of the stream's Position.
        /// </summary>
        public static byte CalculateLRC(this MemoryStream ms, int start)
        {
            byte lrc = 0;
            byte[] buffer = ms.ToArray();
            for (int index = start; index < buffer.Length; ++index)
            {
                lrc ^= buffer[index];
            }
            return lrc;
        }

        /// <summary>
        /// The last byte holds the expected checksum, so it is left out of the XOR and compared
        /// against it; e.g. bytes 02 31 03 32 pass, since 31 XOR 03 is 32.
        /// </summary>
        public static bool ValidateLRC(this MemoryStream ms)
        {
            byte lrc = 0;
            byte[] buffer = ms.ToArray();
            // Start iterating at 1 as the header byte is not included
            for (int index = 1; index < buffer.Length - 1; ++index)
            {
                lrc ^= buffer[index];
            }
            return lrc == buffer[ms.Length - 1];
        }

        private static bool CheckSeparators(byte b, byte[] separators)
        {
            foreach (var s in separators)
            {
                if (b == s) return true;
            }
            return false;
        }

        public static async Task<int> ReadByte(this Stream stream, int timeout, int retries, Action failed)
        {
            return await stream.ReadByte(timeout, retries, null, failed);
        }

        /// <summary>
        /// Returns the byte as 0 to 255, or -1 when no attempt succeeded, so callers can tell
        /// failure from data.
        /// </summary>
        public static async Task<int> ReadByte(this Stream stream, int timeout, int retries, Func<byte, bool> validateSuccess, Action failed)
        {
            var byteArray = new byte[1];
            var success = await stream.ReadBytes(byteArray, 0, 1, timeout, retries, validateSuccess, failed);

            return success ? byteArray[0] : -1;
        }

        /// <summary>
        /// Each attempt waits at most timeout milliseconds through a CancellationTokenSource.
        /// Success needs at least one byte read and, if given, validateSuccess approving buffer[0].
        /// After each failed attempt, failed is invoked. The loop repeats only when nothing was
        /// read, so a byte that fails validation ends the call with false at once. A retries value
        /// of 0 or 1 still allows one attempt.
        /// </summary>
        public static async Task<bool> ReadBytes(this Stream stream, byte[] buffer, int offset, int count, int timeout, int retries, Func<byte, bool> validateSuccess, Action failed)
        {
            var attemptCount = 0;
            int read;

            do
            {
                using (var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromMilliseconds(timeout)))
                    read = await stream.ReadAsync(buffer, offset, count, cancellationTokenSource.Token);
                if (read > 0 && ((validateSuccess == null) || validateSuccess(buffer[0])))
                {
                    return true;
                }

                failed?.Invoke();
                attemptCount++;
            } while (read == 0 && attemptCount < retries);

            return false;
        }


        /// <summary>
        /// Sends the whole message and then needs one reply byte equal to expectedByte, writing NAK
        /// back after each unsuccessful attempt. No matching byte, or any IOException, surfaces as
        /// CommunicationFailureException.
        /// </summary>
        public static async Task WriteBytes(this Stream stream, byte[] message, byte expectedByte, int timeout, int retries)
        {
            try
            {
                await stream.WriteAsync(message, 0, message.Length);

                if (await stream.ReadByte(timeout, retries, b => b == expectedByte, () => stream.WriteByte((byte)ControlCharacters.NAK)) == -1)
                {
                    throw new CommunicationFailureException();
                }
            }
            catch (IOException ex)
            {
                throw new CommunicationFailureException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Each attempt reads 512-byte chunks until a read returns less than a full chunk, then
        /// checks the collected bytes with validateSuccess. dataStream is not cleared between
        /// attempts, so a later check also sees bytes from earlier attempts.
        /// </summary>
        public static async Task<byte[]> ReadAllBytes(this Stream stream, int timeout, int retries, Func<byte[], bool> validateSuccess, Action failed)
        {
            var buffer = new byte[512];
            var dataStream = new MemoryStream();
            var attemptCount = 0;

            do
            {
                try
                {
                    int read;
                    do
                    {
                        using (var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromMilliseconds(timeout)))
                            read = await stream.ReadAsync(buffer, 0, buffer.Length, cancellationTokenSource.Token);
                        dataStream.Write(buffer, 0, read);
                    } while (read == buffer.Length);

                    var allBytes = dataStream.ToArray();
                    if ((validateSuccess == null) || validateSuccess(allBytes))
                        return dataStream.ToArray();
                }
                catch (Exception)
                {
                }
                // Any exception thrown while reading or validating is swallowed and counts as one
                // used attempt.
                attemptCount++;
            } while (attemptCount < retries);

            // failed runs once, only after every attempt is spent, and the null return then
            // signals that no reply validated.
            failed?.Invoke();

            return null;
        }
    }
}
