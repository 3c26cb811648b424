/*
 * Reads a TimeSpan from a JSON string with TimeSpan.Parse and writes it through Newtonsoft
 * serialization with the quotes trimmed. For example, 1 hour 30 minutes is written as "01:30:00",
 * which Parse reads back.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Melmenex.Framework
{
    public class TimeSpanConverter : JsonConverter<TimeSpan>
    {
        public override TimeSpan Read(ref Utf8JsonReader reader, Type type, JsonSerializerOptions options)
        {
            return TimeSpan.Parse(reader.GetString());
        }

        public override void Write(Utf8JsonWriter writer, TimeSpan value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(Newtonsoft.Json.JsonConvert.SerializeObject(value).Trim('\"'));
        }
    }
}
