/*
 * Converts command objects to and from the terminal's framed byte format by reflection.
 * Serialize(TerminalCommand) writes 0x02, then each [Field] property in Index order separated by
 * 0x1C, then 0x03 and a check byte from CalculateLRC. Nested IField values go through
 * Serialize(IField), which separates their [Unit] properties with 0x1F. Deserialize walks the same
 * Field order over a received frame, and DeserializeComplexField reads nested units, recursing for
 * units that are themselves IField. GetFields and GetUnits supply the ordered property lists in
 * both directions, so the wire layout is fixed by the Field and Unit indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using CALNOREN.Card.Reader.PAX.Client.Interfaces;
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
using System.Collections;
namespace CALNOREN.Card.Reader.PAX.Client.Extensions
{
    public static class SerializationExtensions
    {
        /// <summary>
        /// Writes a nested field's [Unit] properties with 0x1F between them and no frame bytes. A
        /// null field gives null, which the caller treats as an empty field.
        /// </summary>
        public static byte[] Serialize(this IField field)
        {
            if (field == null) return null;
            var props = GetUnits(field.GetType());
            var stream = new MemoryStream();
            var addFieldSeperator = false;
            foreach (var prop in props)
            {
                // The separator is written before the type test, so once any earlier unit has been
                // written, a unit of an unhandled type still leaves an empty slot.
                if (addFieldSeperator)
                {
                    stream.WriteByte(0x1F);
                }

                var value = prop.GetValue(field);
                if (prop.PropertyType == typeof(decimal))
                {
                    stream.WriteDecimal((decimal)value);
                    addFieldSeperator = true;

                }
                if (prop.PropertyType == typeof(decimal?))
                {
                    // A null decimal? writes nothing but still sets the flag, so the next unit is
                    // still preceded by its 0x1F and positions stay aligned.
                    if (value != null)
                    {
                        stream.WriteDecimal((decimal)value);
                    }
                    addFieldSeperator = true;
                }
                else if (prop.PropertyType == typeof(string))
                {
                    stream.WriteString((string)value);
                    addFieldSeperator = true;
                }
                else if (prop.PropertyType == typeof(int))
                {
                    // An int is written as the text of ToString, so 42 becomes the string "42".
                    stream.WriteString(value.ToString());
                    addFieldSeperator = true;
                }
                else if (prop.PropertyType.GetTypeInfo().IsEnum)
                {
                    stream.WriteEnum(value);
                    addFieldSeperator = true;
                }
            }

            return stream.ToArray();
        }

        /// <summary>
        /// Builds a complete request frame. The class must carry TerminalCommandAttribute;
        /// otherwise attr is null and reading attr.Command throws NullReferenceException.
        /// </summary>
        public static byte[] Serialize(this TerminalCommand obj)
        {
            var type = obj.GetType();
            var props = GetFields(type);

            var attr = type
                .GetTypeInfo()
                .GetCustomAttribute<TerminalCommandAttribute>(true);

            // Command and Version are overwritten on every call, before the properties are read,
            // so any values the caller set on them are replaced.
            obj.Command = attr.Command;
            obj.Version = Global.ApiVersion;
            var stream = new MemoryStream();

            // 0x02 opens the frame and 0x03 closes it; 0x1C goes only between fields, never after
            // the last one.
            stream.WriteByte(0x02);
            var addFieldSeperator = false;

            foreach (var prop in props)
            {
                if (addFieldSeperator)
                {
                    stream.WriteByte(0x1C);
                }

                var value = prop.GetValue(obj);
                if (prop.PropertyType == typeof(string))
                {
                    stream.WriteField((string)value);
                    addFieldSeperator = true;
                }
                else if (prop.PropertyType == typeof(int))
                {
                    stream.WriteField(value.ToString());
                    addFieldSeperator = true;
                }
                else if (prop.PropertyType.GetTypeInfo().IsEnum)
                {
                    stream.WriteEnum(value);
                    addFieldSeperator = true;
                }
                else if (prop.PropertyType.GetTypeInfo().GetInterfaces().Contains(typeof(IDictionary<string, string>)))
                {
                    stream.WriteDictionary((Dictionary<string, string>)value);
                    addFieldSeperator = true;
                }
                else if (prop.PropertyType.GetTypeInfo().GetInterfaces().Contains(typeof(IField)))
                {
                    // A null nested field makes Serialize return null, so nothing is written. The
                    // flag is still set, so the next field keeps its 0x1C.
                    var fromBuffer = Serialize((IField)value);
                    if (fromBuffer != null) stream.Write(fromBuffer, 0, fromBuffer.Length);
                    addFieldSeperator = true;
                }
            }

            stream.WriteByte(0x03);
            // CalculateLRC is given offset 1, the byte just past 0x02, and its result is appended
            // after 0x03 as the final byte.
            stream.WriteByte(stream.CalculateLRC(1));

            return stream.ToArray();
        }

        /// <summary>
        /// Parses a frame into a new instance of type, which needs a public parameterless
        /// constructor for Activator.CreateInstance. Returns null when the first byte is not 0x02;
        /// an empty array throws IndexOutOfRangeException.
        /// </summary>
        public static object? Deserialize(this byte[] bytes, Type type)
        {
            if (bytes[0] != 0x02) return null;

            var stream = new MemoryStream(bytes);
            stream.Seek(1, SeekOrigin.Begin);
            var props = GetFields(type);

            var obj = Activator.CreateInstance(type);

            // Scalars stop at the next 0x1C or 0x03. The loop expects each reader to stop in front
            // of that byte, because the next pass peeks for it.
            byte[] boundary = { 0x1c, 0x03 };

            foreach (var prop in props)
            {
                // A leading 0x1C is the separator before this field and is consumed. A 0x03 means
                // the frame has ended, so this property and all later ones keep their defaults.
                // For 02 'x' 03, the first property is read from 'x' and the next pass breaks.
                if (stream.Peek() == 0x1c)
                {
                    stream.ReadByte();
                }
                else if (stream.Peek() == 0x03)
                {
                    break;
                }

                object? value = null;

                if (prop.PropertyType == typeof(string))
                {
                    value = stream.ReadString(boundary);
                }
                else if (prop.PropertyType == typeof(int))
                {
                    value = stream.ReadInteger(boundary);
                }
                else if (prop.PropertyType.GetTypeInfo().IsEnum)
                {
                    value = stream.ReadEnum(prop.PropertyType, boundary);
                }
                else if (prop.PropertyType.GetTypeInfo().GetInterfaces().Contains(typeof(IDictionary<string, string>)))
                {
                    value = stream.ReadDictionary((new byte[] { 0x1f, 0x1c, 0x03 }));
                }
                else if (prop.PropertyType.GetTypeInfo().GetInterfaces().Contains(typeof(IField)))
                {
                    // The nested group is parsed from the same stream, advancing it past the units
                    // it reads.
                    value = DeserializeComplexField(stream, prop.PropertyType);
                }

                prop.SetValue(obj, value);
            }

            // Bytes after 0x03, including the check byte that Serialize appends, are neither read
            // nor verified.
            return obj;
        }

        /// <summary>
        /// Reads one nested field's units, separated by 0x1F, from the current position. An
        /// immediate 0x1C marks an empty slot and gives null instead of an object.
        /// </summary>
        static object? DeserializeComplexField(Stream stream, Type type)
        {
            // 31, 28 and 3 are 0x1F, 0x1C and 0x03: a unit ends at the next unit separator, field
            // separator or frame end.
            byte[] separator = new byte[] { 31, 28, 3 };
            if (stream.Peek() == 0x1c)
            {
                return null;
            }
            
            var props = GetUnits(type);
            var obj = Activator.CreateInstance(type);
            foreach (var prop in props)
            {
                // There is no check for 0x1C or 0x03 here. When the field has fewer units than the
                // type declares, the remaining units are read starting at that separator.
                if (stream.Peek() == 0x1F)
                {
                    stream.ReadByte();
                }

                object? value = null;
                if (prop.PropertyType == typeof(string))
                {
                    value = stream.ReadString(separator);
                }
                else if (prop.PropertyType == typeof(int))
                {
                    value = stream.ReadInteger(separator);
                }
                else if (prop.PropertyType == typeof(int?))
                {
                    value = stream.ReadNullableInteger(separator);
                }
                else if (prop.PropertyType == typeof(decimal))
                {
                    value = stream.ReadDecimal(separator);
                }
                else if (prop.PropertyType == typeof(decimal?))
                {
                    value = stream.ReadNullableDecimal(separator);
                }
                else if (prop.PropertyType.GetTypeInfo().IsEnum)
                {
                    value = stream.ReadEnum(prop.PropertyType, separator);
                }
                else if (prop.PropertyType.GetTypeInfo().GetInterfaces().Contains(typeof(IField)))
                {
                    // A unit that is itself an IField recurses, sharing the same separators.
                    value = DeserializeComplexField(stream, prop.PropertyType);
                }

                prop.SetValue(obj, value);
            }

            // Ignore Trailing 0x1F
            if (stream.Peek() != 0x1c && stream.Peek() != 0x03)
            {
                // After the declared units, a 0x1F means the field holds more units than the type
                // declares, and they are skipped up to the next 0x1C or 0x03. Any other byte
                // returns at once and leaves the stream there. Example: a 1F b 1F c 1C with two
                // declared units reads a and b, skips c, and stops at 1C.
                if (stream.Peek() != 0x1F)
                {
                    return obj;
                }

                while (stream.Peek() != 0x1c && stream.Peek() != 0x03)
                {
                    stream.ReadByte();
                }
            }

            return obj;
        }

        /// <summary>
        /// Returns [Field] properties sorted by Index; properties without the attribute are never
        /// written or read. OrderBy is stable, so equal indexes keep the order the property list
        /// gives.
        /// </summary>
        static IEnumerable<PropertyInfo> GetFields(Type type)
        {
            return type
                .GetTypeInfo()
                .GetProperties()
                .Select(p => new { Property = p, Attribute = p.GetCustomAttribute<FieldAttribute>(true) })
                .Where(p => p.Attribute != null)
                .OrderBy(x => x.Attribute.Index)
                .Select(p => p.Property)
                .ToArray();
        }

        /// <summary>
        /// Works like GetFields but for [Unit]. Classes using [Unit] without an Index, such as
        /// CashierInformation and TraceInformation, depend entirely on that tie order.
        /// </summary>
        static IEnumerable<PropertyInfo> GetUnits(Type type)
        {
            return type
                .GetTypeInfo()
                .GetProperties()
                .Select(p => new { Property = p, Attribute = p.GetCustomAttribute<UnitAttribute>(true) })
                .Where(p => p.Attribute != null)
                .OrderBy(x => x.Attribute.Index)
                .Select(p => p.Property)
                .ToArray();
        }
    }
}
