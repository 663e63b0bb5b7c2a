using System;

namespace SELROZO.Anywhere.DataService
{
    /// <summary>
    /// Only one instance exists, created by the static constructor.
    /// </summary>
    public sealed class UniqueIdentifierFactory
    {
        public static UniqueIdentifierFactory Instance { get; }

        static UniqueIdentifierFactory()
        {
            Instance = new UniqueIdentifierFactory();
        }

        private UniqueIdentifierFactory()
        {
        }

        public string Generate()
        {
            // The random guid supplies the first ten bytes. The last six bytes carry the time.
            byte[] id = Guid.NewGuid().ToByteArray();

            DateTime baseDate = new DateTime(1900, 1, 1);
            // Local time, so identifiers follow the device clock and time zone.
            DateTime now = DateTime.Now;

            // Get the days and milliseconds which will be used to build the byte string 
            TimeSpan days = new TimeSpan(now.Ticks - baseDate.Ticks);
            TimeSpan msecs = now.TimeOfDay;

            // Convert to a byte array 
            // Note that SQL Server is accurate to 1/300th of a second so we divide by 3.333333 
            byte[] daysArray = BitConverter.GetBytes(days.Days);
            byte[] msecsArray = BitConverter.GetBytes((long)(msecs.TotalMilliseconds / 3.333333));

            // Reverse the bytes to match SQL Servers ordering 
            Array.Reverse(daysArray);
            Array.Reverse(msecsArray);

            // Copy the bytes into the guid 
            Array.Copy(daysArray, daysArray.Length - 2, id, id.Length - 6, 2);
            // At noon, 43,200,000 ms / 3.333333 is about 12,960,001. A full day stays under
            // 25,920,004, so it fits in four bytes.
            Array.Copy(msecsArray, msecsArray.Length - 4, id, id.Length - 4, 4);
            // Sixteen bytes become a 24-character Base64 string ending in "==".
            return Convert.ToBase64String(id);
        }
    }
}
