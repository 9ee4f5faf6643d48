/*
 * Converts DateTime for System.Text.Json, writing second-precision invariant-culture text and
 * reading back any string that DateTime.Parse accepts, not only the written format.
 */
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Longbow.Converters
{
    /// <summary>Reads and writes DateTime as yyyy-MM-dd HH:mm:ss</summary>
    public class CustomerDateTimeConvert : JsonConverter<DateTime>
    {
        public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => DateTime.Parse(reader.GetString()!, CultureInfo.InvariantCulture);

        /// <summary>
        /// Milliseconds and DateTimeKind are not written, so 10:15:30.250 in UTC reads back as
        /// 10:15:30 with Unspecified kind.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options) => writer.WriteStringValue(value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
    }
}
