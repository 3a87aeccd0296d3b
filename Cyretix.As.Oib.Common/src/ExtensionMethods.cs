using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Extension methods and small helpers shared by the OIB client libraries: log text of
    /// collections, safe formatting into a StringBuilder, URI and configuration helpers, and
    /// extension forms of some <see cref="EndpointHelper"/> methods.
    /// </summary>
    public static class ExtensionMethods
    {
        #region Properties

        /// <summary>
        /// The folder for application data shared by all users of the machine.
        /// </summary>
        public static string CommonApplicationData
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); }
        }

        #endregion

        #region Formatting

        /// <summary>
        /// Appends the formatted text like AppendFormat, but never throws for a bad format or
        /// missing arguments (see <see cref="Logger.TryFormat"/>); collections are written with
        /// <see cref="Log(object, string)"/>.
        /// </summary>
        public static StringBuilder AppendFormatSafe(this StringBuilder builder, string format, params object[] args)
        {
            return builder.Append(Logger.TryFormat(format, args));
        }

        /// <summary>
        /// <see cref="AppendFormatSafe"/> followed by a line terminator.
        /// </summary>
        public static StringBuilder AppendFormatSafeLine(this StringBuilder builder, string format, params object[] args)
        {
            return builder.AppendFormatSafe(format, args).AppendLine();
        }

        /// <summary>
        /// string.Format with the invariant culture, so numbers and dates read the same on every
        /// machine.
        /// </summary>
        public static string FormatConsistently(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        #endregion

        #region Log text

        /// <summary>
        /// Log text of a value: "null" for null, a string as it is, the entries of a dictionary as
        /// "{key=value, ...}", the items of any other collection as "[item, ...]" (nested
        /// collections the same way), else the value's ToString().
        /// </summary>
        public static string Log(this object value, string separator = ", ")
        {
            if (value == null)
            {
                return "null";
            }
            if (value is string)
            {
                return (string)value;
            }
            var dictionary = value as IDictionary;
            if (dictionary != null)
            {
                var entries = new List<string>();
                foreach (DictionaryEntry entry in dictionary)
                {
                    entries.Add(entry.Key.Log(separator) + "=" + entry.Value.Log(separator));
                }
                return "{" + string.Join(separator, entries) + "}";
            }
            var collection = value as IEnumerable;
            if (collection != null)
            {
                return "[" + string.Join(separator, collection.Cast<object>().Select(item => item.Log(separator))) + "]";
            }
            return value.ToString();
        }

        /// <summary>
        /// The number of items of a collection as text, or "null".
        /// </summary>
        public static string LogCount(this IEnumerable collection)
        {
            if (collection == null)
            {
                return "null";
            }
            var items = collection as ICollection;
            return (items != null ? items.Count : collection.Cast<object>().Count()).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The address of a WS-Addressing endpoint as text, or "null".
        /// </summary>
        public static string LogEP(this EndpointAddressAugust2004 endpoint)
        {
            return endpoint == null ? "null" : endpoint.ToEndpointAddress().ToString();
        }

        /// <summary>
        /// The XPath expression of a filter, or "null".
        /// </summary>
        public static string LogFilter(this XPathMessageFilter filter)
        {
            return filter == null ? "null" : filter.XPath;
        }

        #endregion

        #region Conversions

        public static long ToLong(this int value)
        {
            return value;
        }

        /// <summary>
        /// The enum values of a list of their numbers; null stays null.
        /// </summary>
        public static List<T> ConvertToEnumList<T>(this IEnumerable<int> values) where T : struct
        {
            return values == null ? null : values.Select(value => (T)Enum.ToObject(typeof(T), value)).ToList();
        }

        /// <summary>
        /// The numbers of a list of enum values; null stays null.
        /// </summary>
        public static List<int> ConvertToIntList<T>(this IEnumerable<T> values) where T : struct
        {
            return values == null ? null : values.Select(value => Convert.ToInt32(value, CultureInfo.InvariantCulture)).ToList();
        }

        #endregion

        #region Addresses and configuration

        /// <summary>
        /// Joins the parts of an address with single slashes; empty parts are skipped.
        /// E.g. ("net.tcp://host:1405/Service/", "Session") gives "net.tcp://host:1405/Service/Session".
        /// </summary>
        public static string UriBuilder(params string[] parts)
        {
            var builder = new StringBuilder();
            foreach (var part in parts.Where(part => !string.IsNullOrEmpty(part)))
            {
                if (builder.Length == 0)
                {
                    builder.Append(part.TrimEnd('/'));
                }
                else
                {
                    builder.Append('/').Append(part.Trim('/'));
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Keeps a copy of the configuration file as it is on disk ("&lt;file&gt;.bak") before the
        /// configuration is saved over it. Does nothing when the file does not exist yet.
        /// </summary>
        public static void SaveCopy(this Configuration configuration)
        {
            if (configuration.HasFile)
            {
                File.Copy(configuration.FilePath, configuration.FilePath + ".bak", true);
            }
        }

        #endregion

        #region Communication objects

        /// <summary>
        /// Opens a channel or other communication object that is not opened yet, within the given
        /// time; objects that are not communication objects are ignored.
        /// </summary>
        public static void OpenCommunicationObject(this object channel, TimeSpan timeout)
        {
            var communicationObject = channel as ICommunicationObject;
            if (communicationObject != null && communicationObject.State == CommunicationState.Created)
            {
                communicationObject.Open(timeout);
            }
        }

        public static bool IsChannelInUsableState(this ICommunicationObject communicationObject)
        {
            return EndpointHelper.IsChannelInUsableState(communicationObject);
        }

        public static string GetBindingInfo(this Binding binding)
        {
            return EndpointHelper.GetBindingInfo(binding);
        }

        public static void SetDefaultBindingParameters(this Binding binding)
        {
            EndpointHelper.SetDefaultBindingParameters(binding);
        }

        public static void ApplyDefaultBehaviors(this ChannelFactory factory)
        {
            EndpointHelper.ApplyDefaultBehaviors(factory);
        }

        public static string GetServiceEndpointInfo(this ServiceEndpoint serviceEndpoint)
        {
            return EndpointHelper.GetServiceEndpointInfo(serviceEndpoint);
        }

        #endregion
    }
}
