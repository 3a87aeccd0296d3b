using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Dynamic;
using System.Collections.Generic;
using Newtonsoft.Json.Serialization;
using System.Reflection;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions
{
    /// <summary>
    /// Class that contains extensions to handle objects and JSON
    /// </summary>
    public static class JsonExtensions
    {
        /// <summary>
        /// Serializes an object
        /// </summary>
        /// <param name="obj">Object to serialize</param>
        /// <returns>JSON as a string</returns>
        public static string SerializeObject(this object obj)
        {
            // Ignoring reference loops drops a back-reference instead of throwing on a cyclic
            // object graph, so a cycle loses that member without any error.
            var settings = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };

            return JsonConvert.SerializeObject(obj, settings);
        }

        /// <summary>
        ///     Serializes an object, ignoring any properties defined in the list
        /// </summary>
        /// <param name="obj">object to be serialized</param>
        /// <param name="propNamesToIgnore">Properties to be ignored</param>
        /// <param name="forceCamelCase">Boolean argument to force the keys to be in camel case</param>
        /// <returns>JSON as a string</returns>
        public static string SerializeObject(this object obj, IEnumerable<string> propNamesToIgnore, bool forceCamelCase = false)
        {
            // The resolver is built again on every call, so the contract cache is not shared
            // between calls with different ignore lists.
            var settings = new JsonSerializerSettings
            {
                ContractResolver = new IgnorePropertiesResolver(propNamesToIgnore, forceCamelCase),
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };

            return JsonConvert.SerializeObject(obj, settings);
        }

        /// <summary>
        /// Serializes an object to a JSON and deserializes back to an ExpandoObject to be returned
        /// </summary>
        /// <param name="obj">Object to be serialized and deserialized</param>
        /// <param name="propNamesToIgnore">Properties to be ignored</param>
        /// <param name="forceCamelCase">Boolean argument to force the keys to be in camel case</param>
        public static object StripObjectProperties(this object obj, IEnumerable<string> propNamesToIgnore, bool forceCamelCase = false)
        {
            // The round trip drops every ignored property before the result is rebuilt as an
            // ExpandoObject.
            string json = SerializeObject(obj, propNamesToIgnore, forceCamelCase);

            // Nested objects come back as nested ExpandoObjects and arrays as lists, so the result
            // no longer has the source's CLR types.
            return Deserialize<ExpandoObject>(json);
        }

        /// <summary>
        ///     Deserializes an object from JSON, force casting as T.
        /// </summary>
        /// <param name="json">JSON as a string</param>
        /// <typeparam name="T">Type of the object</typeparam>
        /// <returns>Object as Type</returns>
        public static T Deserialize<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }


        /// <summary>
        /// Convert any type to object dynamic, such as: anon type and Expando object instance
        /// </summary>
        /// <param name="obj">object  that will be converted to dynamic</param>
        /// <returns>dynamic object</returns>
        public static dynamic ToDynamic(this object obj)
        {
            var serializedJson = JsonExtensions.SerializeObject(obj);

            // Without a target type the result is a JToken tree, not an ExpandoObject, so member
            // access goes through JObject's dynamic support.
            return JsonConvert.DeserializeObject(serializedJson);
        }
    }

    /// <summary>
    ///     Class that inherits from <see cref="DefaultContractResolver"/> to handle ignoring properties defined in
    ///     a list whenever serializing an object.
    /// </summary>
    public class IgnorePropertiesResolver : DefaultContractResolver
    {
        private readonly HashSet<string> _ignoreProps;

        /// <summary>
        ///     Parameterized constructor that uses a base serialization.
        /// </summary>
        /// <param name="propNamesToIgnore">List of strings where each refers to the properties to ignore</param>
        /// <param name="forceCamelCase"><see langword="true"/> to force camel case for serialization.</param>
        public IgnorePropertiesResolver(IEnumerable<string> propNamesToIgnore, bool forceCamelCase = false)
        {
            // Names are matched against the serialized property name, so with camel case on they
            // must be given in camel case, for example "lineName" rather than "LineName". The
            // match is case-sensitive.
            _ignoreProps = new HashSet<string>(propNamesToIgnore);

            if (forceCamelCase)
            {
                // Dictionary keys are left as they are, so only member names change case.
                NamingStrategy = new CamelCaseNamingStrategy
                {
                    ProcessDictionaryKeys = false
                };
            }
        }

        /// <summary>
        ///     Custom create property that ignored any properties defined in the <see cref="_ignoreProps"/> list defined in the constructor.
        /// </summary>
        /// <param name="member">Member info</param>
        /// <param name="memberSerialization">Member serialization</param>
        /// <returns>Json Property</returns>
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);

            if (_ignoreProps.Contains(property.PropertyName))
            {
                // The property stays in the contract and is only skipped when writing, so
                // deserialization still fills it.
                property.ShouldSerialize = _ => false;
            }

            return property;
        }
    }
}
