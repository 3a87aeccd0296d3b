/*
 * Keeps per-application settings as appSettings entries in XML configuration files. Each
 * application gets one file, named after the application (the current process name by default), in
 * a fixed folder under the common application data directory. Each public operation has a short
 * form that uses the process name and an Ex form that takes the application name explicitly. Reads
 * and writes go through ConfigurationManager.OpenMappedExeConfiguration, and a missing file is
 * first created with an empty appSettings section. GetSettingEx and StoreSettingEx log failures as
 * warnings instead of throwing. Discovery entries use the same store: the key encodes identifier,
 * topic and subscription id, and the value holds the endpoint address.
 */
namespace Cyretix.As.Oib.Common.Utilities
{
    using System.IO;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics;
    using System.Xml;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.ServiceModel;

    /// <summary>
    /// Stores and retrieves settings for an application
    /// </summary>
    public class ApplicationConfiguration
    {
        /// <summary>
        /// Separates identifier, topic and subscription id inside a discovery key.
        /// GetDiscoveryDescriptionsEx splits on it again.
        /// </summary>
        private const string DiscoveryDelimiter = "|";

        private const string DiscoveryIdentifier = "Cyretix.As.OIB.Discovery";

        /// <summary>
        /// Computed on every access. Each access calls SidTranslator.CreateDirectory for the folder
        /// before the path is returned.
        /// </summary>
        private static string ConfigurationFileRootDirectory
        {
            get
            {
                string rootPath = Path.Combine(ExtensionMethods.CommonApplicationData, @"SIPLACE\OIB\ApplicationConfiguration");
                SidTranslator.CreateDirectory(rootPath);
                return rootPath;
            }
        }

        public static void AddDiscoveryString(string endpoint, string subscriptionId, string topic)
        {
            AddDiscoveryStringEx(Process.GetCurrentProcess().ProcessName, endpoint, subscriptionId, topic);
        }

        public static void AddDiscoveryStringEx(string applicationName, string endpoint, string subscriptionId, string topic)
        {
            // The discovery key is the setting name and the endpoint is the value. Adding the same
            // topic and id again therefore replaces the stored address instead of adding a second
            // entry.
            StoreSettingEx(applicationName, BuildDiscoveryString(topic, subscriptionId), endpoint);
        }

        public static List<EndpointHelper.DiscoveryDescription> GetDiscoveryDescriptions(string topic)
        {
            return GetDiscoveryDescriptionsEx(Process.GetCurrentProcess().ProcessName, topic);
        }

        public static List<EndpointHelper.DiscoveryDescription> GetDiscoveryDescriptionsEx(string applicationName, string topic)
        {
            List<EndpointHelper.DiscoveryDescription> result = new List<EndpointHelper.DiscoveryDescription>();

            // Matches keys starting with the discovery identifier and containing the topic; the
            // topic part must then equal it, and an empty topic matches all.
            List<KeyValuePair<string, string>> matches = ApplicationConfiguration.ReadSettingsRaw((Path.Combine(ConfigurationFileRootDirectory, applicationName) + ".config"), DiscoveryIdentifier, topic);
            foreach (KeyValuePair<string, string> keyValue in matches)
            {
                // The split is limited to three parts, so an id containing '|' stays whole. For
                // example, "<identifier>|t|a|b" gives topic "t" and id "a|b".
                string[] keySplits = keyValue.Key.Split(DiscoveryDelimiter.ToCharArray(), 3);
                if (keySplits.Length == 3 && (topic.Length == 0 || keySplits[1] == topic))
                {
                    result.Add(new EndpointHelper.DiscoveryDescription(keyValue.Value/*address*/, keySplits[2]/*Id*/, keySplits[1]));
                }
            }

            return result;
        }

        public static string GetSetting(string settingName, string defaultValue = "")
        {
            return GetSettingEx(Process.GetCurrentProcess().ProcessName, settingName, defaultValue);
        }

        public static string GetSettingEx(string applicationName, string settingName, string defaultValue)
        {
            try
            {
                string fileName = Path.Combine(ConfigurationFileRootDirectory, applicationName) + ".config";
                // A missing file is created empty and the default is returned without reading it.
                // An existing file without the key also yields the default, while a stored empty
                // string is returned as it is.
                if (!File.Exists(fileName))
                {
                    CreateDefaultSettingsFile(fileName);
                    return defaultValue;
                }

                string value = ReadSettingRaw(fileName, settingName);
                if (value != null)
                {
                    return value;
                }
            }
            catch (System.Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "GetSetting({0},{1},{2}) got exception: {3}", applicationName, settingName, defaultValue, e);
            }

            return defaultValue;
        }

        public static void RemoveDiscoveryString(EndpointHelper.DiscoveryDescription desc)
        {
            RemoveDiscoveryStringEx(Process.GetCurrentProcess().ProcessName, desc);
        }

        public static void RemoveDiscoveryStringEx(string applicationName, EndpointHelper.DiscoveryDescription desc)
        {
            DeleteSettingRaw((Path.Combine(ConfigurationFileRootDirectory, applicationName) + ".config"), BuildDiscoveryString(desc.Topic, desc.Id));
        }

        public static void StoreSetting(string settingName, string value)
        {
            StoreSettingEx(Process.GetCurrentProcess().ProcessName, settingName, value);
        }

        public static void StoreSettingEx(string applicationName, string settingName, string value)
        {
            try
            {
                string fileName = Path.Combine(ConfigurationFileRootDirectory, applicationName) + ".config";

                string oldValue = null;
                if (!File.Exists(fileName))
                {
                    CreateDefaultSettingsFile(fileName);
                    // For a new file oldValue is set to empty, so storing an empty string into it
                    // writes nothing. For an existing file, a missing key reads as null, so any
                    // non-null value is written. Writing happens only when the value changed, so
                    // an unchanged value never resaves the file.
                    oldValue = string.Empty;
                }

                if (File.Exists(fileName) && oldValue == null)
                {
                    oldValue = ReadSettingRaw(fileName, settingName);
                }

                if (oldValue != value)
                {
                    // neuer Wert
                    WriteSettingRaw(fileName, settingName, value);
                }
            }
            catch (System.Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "StoreSetting({0},{1},{2}) got exception: {3}", applicationName, settingName, value, e);
            }
        }

        private static void CreateDefaultSettingsFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();

            string strXmlDoc = "<?xml version=\"1.0\" encoding=\"utf-8\" ?> \n";
            strXmlDoc += "<configuration>\n";
            strXmlDoc += "  <appSettings>";
            strXmlDoc += "  </appSettings>";
            strXmlDoc += "</configuration>";

            doc.LoadXml(strXmlDoc);
            doc.Save(fileName);

            // Once the minimal document is saved, SidTranslator.SetDefaultAccesRightsForFile is
            // applied to the new file.
            SidTranslator.SetDefaultAccesRightsForFile(fileName);
        }

        private static void DeleteSettingRaw(string fileName, string settingName)
        {
            // Does nothing when the file is missing. Otherwise it removes the key and saves the
            // whole configuration back with ConfigurationSaveMode.Full.
            if (File.Exists(fileName))
            {
                ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
                configFile.ExeConfigFilename = fileName;

                Configuration cfg = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
                cfg.AppSettings.Settings.Remove(settingName);
                cfg.Save(ConfigurationSaveMode.Full);
            }
        }

        private static string ReadSettingRaw(string fileName, string settingName)
        {
            if (File.Exists(fileName))
            {
                ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
                configFile.ExeConfigFilename = fileName;

                Configuration cfg = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);

                // Returns null both for a missing file and for a missing key. GetSettingEx and
                // StoreSettingEx rely on this to tell "not stored" apart from an empty value.
                KeyValueConfigurationElement setting = cfg.AppSettings.Settings[settingName];
                if (setting != null)
                {
                    return setting.Value;
                }
            }

            return null;
        }

        private static List<KeyValuePair<string, string>> ReadSettingsRaw(string fileName, string keyStartsWith, string keyContains)
        {
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();

            if (File.Exists(fileName))
            {
                ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
                configFile.ExeConfigFilename = fileName;

                Configuration cfg = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);

                foreach (KeyValueConfigurationElement keyValueConfigurationElement in cfg.AppSettings.Settings)
                {
                    // An empty keyContains matches every key that has the prefix, because
                    // Contains("") is true. This is how an empty topic lists all discovery
                    // entries.
                    if (keyValueConfigurationElement.Key.StartsWith(keyStartsWith) && keyValueConfigurationElement.Key.Contains(keyContains))
                    {
                        result.Add(new KeyValuePair<string, string>(keyValueConfigurationElement.Key, keyValueConfigurationElement.Value));
                    }
                }
            }

            return result;
        }

        private static void WriteSettingRaw(string fileName, string settingName, string value)
        {
            if (File.Exists(fileName))
            {
                ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
                configFile.ExeConfigFilename = fileName;

                Configuration cfg = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);

                // Adds the key if it is absent and otherwise overwrites its value, so one setting
                // name never holds two entries. Nothing is written when the file is missing.
                if (cfg.AppSettings.Settings[settingName] == null)
                {
                    cfg.AppSettings.Settings.Add(settingName, value);
                }
                else
                {
                    cfg.AppSettings.Settings[settingName].Value = value;
                }

                cfg.Save(ConfigurationSaveMode.Full);
            }
        }

        private static string BuildDiscoveryString(string topic, string subscriptionId)
        {
            // Produces "Cyretix.As.OIB.Discovery|topic|id"; a '|' inside the topic would shift
            // the parts when the key is split again.
            string result = string.Format("{0}{3}{1}{3}{2}", DiscoveryIdentifier, topic, subscriptionId, DiscoveryDelimiter);
            return result;
        }
    }
}
