/*
 * Reads a JSON object whose property names each carry two integers into a Dictionary keyed by
 * KeyValuePair<int,int> with bool values. A null token gives null, the "$type" entry is skipped,
 * and writing is not supported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class DictionaryKeyMatrixValueBoolConverter : JsonConverter
{
    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        if (reader.TokenType == JsonToken.Null)
            return null;

        var jObject = (JObject)JObject.ReadFrom(reader);
        var returnValue = new Dictionary<KeyValuePair<int, int>, bool>();

        // Any run of non-digit characters separates the numbers, so splitting "(2, 5)" yields "",
        // "2", "5", "" and dropping the empty parts leaves 2 and 5.
        const string pattern = @"[^\d]+";
        foreach (var entry in jObject)
        {
            if (entry.Key == "$type") continue;
            var splitKey = Array.ConvertAll(Regex.Split(entry.Key, pattern).Where(item => !string.IsNullOrEmpty(item)).ToArray(), delegate (string s) { return int.Parse(s); });

            // Only the first two numbers form the key. A name with fewer than two numbers throws,
            // and a repeated pair makes Add throw.
            returnValue.Add(new KeyValuePair<int, int>(splitKey[0], splitKey[1]), bool.Parse(entry.Value.ToString()));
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
