/*
 * Wraps Newtonsoft.Json for string round trips, and turns timestamps given as either date text or
 * Java millisecond counts into DateTime values.
 */
using Newtonsoft.Json;
using System;
namespace SELROZO.Anywhere.Common.Helpers
{
    public static class SerializationHelper
    {
        public static string FlattenObject<T>(T objectToFlatten)
        {
            return JsonConvert.SerializeObject(objectToFlatten);
        }

        public static T InflateObject<T>(string objectToInflate)
        {
            return JsonConvert.DeserializeObject<T>(objectToInflate);
        }

        public static DateTime TimeStampToDateTime(string value)
        {
            DateTime dateTime = new DateTime();

            if (DateTime.TryParse(value, out dateTime))
            {
                return dateTime;
            }

            return JavaTimeStampToDateTime(Convert.ToDouble(value));
        }

        private static DateTime JavaTimeStampToDateTime(double javaTimeStamp)
        {
            // Java timestamp is millisecods past epoch
            DateTime epocTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            // Milliseconds are rounded to whole seconds before adding, so 1500 ms gives 2 s.
            // ToLocalTime treats this epoch, whose Kind is Unspecified, as UTC.
            DateTime returnValue = epocTime.AddSeconds(Math.Round(javaTimeStamp / 1000)).ToLocalTime();

            // check it is good. If less than 1980, return min_value
            if (returnValue.Year >= 1980)
            {
                return returnValue;
            }

            return DateTime.MinValue;
        }

        static SerializationHelper()
        {
            // Replaces the process-wide JsonConvert defaults the first time this class is used, so
            // later JsonConvert calls elsewhere also throw on reference loops unless they override
            // this setting.
            JsonConvert.DefaultSettings = (() =>
            {
                var settings = new JsonSerializerSettings();
                settings.ReferenceLoopHandling = ReferenceLoopHandling.Error;
                return settings;
            });
        }
    }
}
