using System.Collections;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Json;

/// <summary>
/// Writes a value declared as an interface with every field of its runtime type, so replies do not
/// shrink to the interface, and names that type first as "$type" (a generic type without its arity),
/// so the reader can tell the kinds apart. Collections are left to the serializer; only writing is
/// supported.
/// </summary>
public class RuntimeTypeJsonConverterFactory : JsonConverterFactory
{
    public override bool CanConvert(Type typeToConvert)
        => typeToConvert.IsInterface && !typeof(IEnumerable).IsAssignableFrom(typeToConvert);

    public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        => (JsonConverter)Activator.CreateInstance(typeof(RuntimeTypeJsonConverter<>).MakeGenericType(typeToConvert))!;

    private class RuntimeTypeJsonConverter<T> : JsonConverter<T>
    {
        public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => throw new NotSupportedException($"{typeToConvert} is written only.");

        public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
        {
            var type = value!.GetType();
            writer.WriteStartObject();
            writer.WriteString("$type", type.Name.Split('`')[0]);
            foreach (var property in JsonSerializer.SerializeToElement(value, type, options).EnumerateObject())
                property.WriteTo(writer);
            writer.WriteEndObject();
        }
    }
}
