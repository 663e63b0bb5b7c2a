/*
 * A Json.NET converter that reads dates as UTC. When it parses a string itself, AssumeUniversal
 * treats text with no offset as UTC.
 */
using Newtonsoft.Json.Converters;
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.Common
{
    public class DateExactJsonConverter : IsoDateTimeConverter
    {
        public DateExactJsonConverter()
        {
            DateTimeStyles = DateTimeStyles.AssumeUniversal;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A null token stays null, and ToUniversalTime turns a local-kind parse result back
            // into UTC.
            return (base.ReadJson(reader, objectType, existingValue, serializer) as DateTime?)?.ToUniversalTime();
        }
    }
}
