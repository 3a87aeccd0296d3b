/*
 * Stores objects as XML files in a folder under the common application data directory and reads
 * them back. GetCacheLocation builds the folder path, CreateCacheLocation creates that folder,
 * Serialize writes an object with DataContractSerializer, and Deserialize reads it back. The
 * folder should exist before Serialize opens its file. A cache file that does not exist yet reads
 * back as a fresh, empty instance.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Xml;
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// Helper functions to serialize an instance of a class to the local disk
    /// and deserialize the instance of T based on the cached file on disk, back from disk into T
    /// </summary>
    internal class AccountCacheHelper
    {
        internal static void CreateCacheLocation(string cacheFolder)
        {
            SidTranslator.CreateDirectory(GetCacheLocation(cacheFolder));
        }

        internal static T Deserialize<T>(string cacheFolder, string cacheFile)
        {
            var serializer = new DataContractSerializer(typeof(T));

            var cacheLocation = GetCacheLocation(cacheFolder) + cacheFile;
            if (!File.Exists(cacheLocation))
            {
                // A missing file is not an error: T is built through its public parameterless
                // constructor, so the caller gets an empty object instead of an exception.
                return (T)Activator.CreateInstance(typeof(T));
            }

            using (var sr = new StreamReader(cacheLocation))
            {
                using (var reader = new StringReader(sr.ReadToEnd()))
                {
                    using (var xmlReader = new XmlTextReader(reader))
                    {
                        // Documents containing a DTD are rejected, and no external resources are
                        // resolved while reading.
                        xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                        xmlReader.XmlResolver = null;
                        return (T)serializer.ReadObject(xmlReader);
                    }
                }
            }
        }

        internal static string GetCacheLocation(string cacheFolder)
        {
            var cacheLocation = Path.Combine(ExtensionMethods.CommonApplicationData, cacheFolder);
            return cacheLocation;
        }

        internal static void Serialize<T>(T obj, string cacheFolder, string cacheFile)
        {
            // The runtime type of obj, not T, sets the contract that gets written.
            var serializer = new DataContractSerializer(obj.GetType());

            using (var sw = new StreamWriter(GetCacheLocation(cacheFolder) + cacheFile))
            {
                using (StringWriter textWriter = new StringWriter())
                {
                    using (var xmlWriter = new XmlTextWriter(textWriter))
                    {
                        serializer.WriteObject(xmlWriter, obj);
                    }
                    sw.Write(textWriter.ToString());
                }
            }
        }
    }
}
