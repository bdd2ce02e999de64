// Stand-in for FreeSql, which the package registry here does not serve: how values go into
// and come out of SQLite (dates as text yyyy-MM-dd HH:mm:ss.fff, enums and bools as integers).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace FreeSql
{
    /// <summary>
    /// Converts values going into SQLite, as parameters or inline literals: DateTime becomes text
    /// in DateTimeFormat, enums and bools become integers, and strings are quoted with doubled
    /// quotes. FromColumn turns values read back into the property type, parsing dates with or
    /// without milliseconds, giving the default or null for DBNull and using Convert.ChangeType for
    /// anything else.
    /// </summary>
    internal static class SqliteValues
    {
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private static readonly string[] DateTimeFormats = { DateTimeFormat, "yyyy-MM-dd HH:mm:ss" };

        /// <summary>The public properties of an anonymous object as name and value; none for null.</summary>
        public static IEnumerable<KeyValuePair<string, object>> PropertiesOf(object parms)
        {
            if (parms == null)
            {
                yield break;
            }
            foreach (var property in parms.GetType().GetProperties())
            {
                yield return new KeyValuePair<string, object>(property.Name, property.GetValue(parms));
            }
        }

        /// <summary>A value as SQLite takes it in a parameter.</summary>
        public static object ToParameter(object value)
        {
            switch (value)
            {
                case null:
                    return DBNull.Value;
                case DateTime dateTime:
                    return dateTime.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
                case Enum _:
                    return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                case bool b:
                    return b ? 1L : 0L;
                default:
                    return value;
            }
        }

        /// <summary>A value written into SQL text.</summary>
        public static string ToLiteral(object value)
        {
            switch (value)
            {
                case null:
                    return "NULL";
                case DateTime dateTime:
                    return "'" + dateTime.ToString(DateTimeFormat, CultureInfo.InvariantCulture) + "'";
                case string _:
                case char _:
                    return "'" + value.ToString().Replace("'", "''") + "'";
                case Enum _:
                    return Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                case bool b:
                    return b ? "1" : "0";
                case IFormattable formattable:
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return "'" + value.ToString().Replace("'", "''") + "'";
            }
        }

        /// <summary>A value read from SQLite as the property type wants it; DBNull gives the default.</summary>
        public static object FromColumn(object value, Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (value == null || value is DBNull)
            {
                return type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
            }
            var target = underlying ?? type;
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                return Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
            if (target == typeof(DateTime))
            {
                var text = Convert.ToString(value, CultureInfo.InvariantCulture);
                return DateTime.TryParseExact(text, DateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTime)
                    ? dateTime
                    : DateTime.Parse(text, CultureInfo.InvariantCulture);
            }
            if (target == typeof(bool))
            {
                return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            }
            if (target == typeof(string))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
