/*
 * Converts DateTimeOffset for System.Text.Json, writing second-precision invariant text without
 * the offset and parsing any accepted string on read.
 */
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Longbow.Converters
{
    /// <summary>Reads and writes DateTimeOffset as yyyy-MM-dd HH:mm:ss</summary>
    public class CustomerDateTimeOffsetConvert : JsonConverter<DateTimeOffset>
    {
        public override DateTimeOffset Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => DateTimeOffset.Parse(reader.GetString()!, CultureInfo.InvariantCulture);

        /// <summary>
        /// The offset is dropped, so 10:00 +08:00 and 10:00 -05:00 both write as 10:00, and reading
        /// gives the local zone's offset.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, DateTimeOffset value, JsonSerializerOptions options) => writer.WriteStringValue(value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
    }
}
