/*
 * Stores objects as XML files in a folder under the common application data directory and reads
 * them back, using DataContractSerializer. GetCacheLocation builds the folder path that the other
 * three methods share. CreateCacheLocation makes that folder through SidTranslator. Serialize
 * writes a file there and Deserialize reads it back. A missing file yields a new empty instance
 * rather than an error.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    internal class AccountCacheHelper
    {
        internal static void CreateCacheLocation(string cacheFolder)
        {
            SidTranslator.CreateDirectory(GetCacheLocation(cacheFolder));
        }

        internal static T Deserialize<T>(string cacheFolder, string cacheFile)
        {
            // The contract is built from the declared type T, while Serialize uses the runtime
            // type of the object it writes.
            var dataContractSerializer = new DataContractSerializer(typeof(T));
            // The file name is appended as-is, with no separator inserted between the folder path
            // and the file name.
            var cacheLocation = GetCacheLocation(cacheFolder) + cacheFile;
            if (!File.Exists(cacheLocation))
            {
                // Needs a public parameterless constructor on reference types; for value types
                // this yields the default value.
                return (T)Activator.CreateInstance(typeof(T));
            }
            using (var input = new StreamReader(cacheLocation))
            {
                // The whole file is read into memory first, so the reader works on a string rather
                // than the open file.
                using (var stringReader = new StringReader(input.ReadToEnd()))
                {
                    using (var xmlTextReader = new XmlTextReader(stringReader))
                    {
                        xmlTextReader.DtdProcessing = DtdProcessing.Prohibit;
                        return (T)dataContractSerializer.ReadObject(xmlTextReader);
                    }
                }
            }
        }

        internal static string GetCacheLocation(string cacheFolder)
        {
            var baseFolder = Common.Utilities.ExtensionMethods.CommonApplicationData;
            return Path.Combine(baseFolder, cacheFolder);
        }

        internal static void Serialize<T>(T obj, string cacheFolder, string cacheFile)
        {
            // obj.GetType() makes a null obj throw here, before any file is opened.
            var dataContractSerializer = new DataContractSerializer(obj.GetType());
            var data = GetCacheLocation(cacheFolder) + cacheFile;
            // StreamWriter overwrites any existing file of that name.
            using (var output = new StreamWriter(data))
            {
                using (var stringWriter = new StringWriter())
                {
                    using (var xmlTextWriter = new XmlTextWriter(stringWriter))
                    {
                        dataContractSerializer.WriteObject(xmlTextWriter, obj);
                    }
                    // Runs only after the XmlTextWriter is disposed, so all buffered XML has been
                    // flushed into stringWriter.
                    output.Write(stringWriter.ToString());
                }
            }
        }
    }
}
