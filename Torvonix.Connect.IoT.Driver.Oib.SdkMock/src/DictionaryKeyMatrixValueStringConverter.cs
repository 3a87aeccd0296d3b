/*
 * Reads a JSON object into a Dictionary keyed by KeyValuePair<int,int> with string values, taking
 * each pair from the digits in a property name. A null token gives null, "$type" is skipped, and
 * CanWrite is false, so the serializer never calls WriteJson.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class DictionaryKeyMatrixValueStringConverter : JsonConverter
{
    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        if (reader.TokenType == JsonToken.Null)
            return null;

        var jObject = (JObject)JObject.ReadFrom(reader);
        var returnValue = new Dictionary<KeyValuePair<int, int>, string>();

        // Splitting "r3c12" on non-digit runs gives "", "3" and "12"; after the empty part is
        // filtered out, the key becomes (3, 12).
        const string pattern = @"[^\d]+";
        foreach (var entry in jObject)
        {
            if (entry.Key == "$type") continue;
            var splitKey = Array.ConvertAll(Regex.Split(entry.Key, pattern).Where(item => !string.IsNullOrEmpty(item)).ToArray(), delegate (string s) { return int.Parse(s); });

            // The value is stored as the token's ToString text. A name with fewer than two
            // numbers, or a repeated pair, throws.
            returnValue.Add(new KeyValuePair<int, int>(splitKey[0], splitKey[1]), entry.Value.ToString());
        }

        return returnValue;
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        throw new NotImplementedException();
    }

    public override bool CanConvert(Type objectType)
    {
        return typeof(IDictionary<string, string>).IsAssignableFrom(objectType);
    }

    public override bool CanWrite
    {
        get { return false; }
    }
}
