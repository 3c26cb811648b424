/*
 * Serializes byte arrays to JSON as Base64 strings and reads them back through the ETag conversion
 * extensions. A null or empty array is written as JSON null, and an empty JSON string reads back
 * as null rather than as an empty array.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Melmenex.Framework.Extensions;

namespace Melmenex.Framework
{
    public class ByteArrayConverter : JsonConverter<byte[]>
    {
        public override byte[] Read(ref Utf8JsonReader reader, Type type, JsonSerializerOptions options)
        {
            return reader.GetString().FromString();
        }

        public override void Write(Utf8JsonWriter writer, byte[] value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(value.FromByteArray());
        }
    }
}
