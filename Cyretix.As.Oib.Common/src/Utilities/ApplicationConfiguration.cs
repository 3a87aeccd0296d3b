/*
 * Stores and reads per-application string settings in XML configuration files kept under one root
 * directory, with one file per application named after it plus ".config". Each public method
 * without "Ex" passes the current process name to its "Ex" twin, which builds the file path and
 * calls a private Raw helper that opens the file through
 * ConfigurationManager.OpenMappedExeConfiguration and works on its appSettings section. Discovery
 * entries are ordinary settings whose key joins the discovery prefix, a topic and a subscription
 * id with "|" and whose value is the endpoint. A missing file is created with an empty appSettings
 * section. A file that raises ConfigurationErrorsException is deleted and recreated empty, so
 * every setting in it is lost.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
    public class ApplicationConfiguration
    {
        /// <summary>
        /// Every discovery key begins with this prefix, and GetDiscoveryDescriptionsEx selects keys
        /// by it.
        /// </summary>
        private const string DiscoveryIdentifier = "Cyretix.As.OIB.Discovery";
        private const string DiscoveryDelimiter = "|";

        /// <summary>
        /// The path is rebuilt on each read, and SidTranslator.CreateDirectory is called every
        /// time, so each public method that builds a file name triggers that call.
        /// </summary>
        private static string ConfigurationFileRootDirectory
        {
            get
            {
                string result = Path.Combine(ExtensionMethods.CommonApplicationData, @"SIPLACE\OIB\" +
                               @"ApplicationConfiguration");

                SidTranslator.CreateDirectory(result);

                return result;
            }
        }

        public static void AddDiscoveryString(string endpoint, string subscriptionId, string topic)
        {
            AddDiscoveryStringEx(Process.GetCurrentProcess().ProcessName, endpoint, subscriptionId, topic);
        }

        /// <summary>
        /// The endpoint becomes the value under the built key, so adding the same topic and id
        /// again replaces the endpoint rather than adding a second entry.
        /// </summary>
        public static void AddDiscoveryStringEx(string applicationName, string endpoint, string subscriptionId,
                                                string topic)
        {
            StoreSettingEx(applicationName, BuildDiscoveryString(topic, subscriptionId), endpoint);
        }

        public static List<EndpointHelper.DiscoveryDescription> GetDiscoveryDescriptions(string topic)
        {
            return GetDiscoveryDescriptionsEx(Process.GetCurrentProcess().ProcessName, topic);
        }

        /// <summary>
        /// The topic must not be null: Contains(null) inside ReadSettingsRawWildCard throws
        /// ArgumentNullException, and only ConfigurationErrorsException is caught there.
        /// </summary>
        public static List<EndpointHelper.DiscoveryDescription> GetDiscoveryDescriptionsEx(string applicationName,
                                                                                           string topic)
        {
            List<EndpointHelper.DiscoveryDescription> result = new List<EndpointHelper.DiscoveryDescription>();

            // The filter keeps keys that start with the discovery prefix and contain the topic;
            // the topic part must then equal it, and an empty topic matches all.
            foreach (KeyValuePair<string, string> settings in
                ReadSettingsRawWildCard(Path.Combine(ConfigurationFileRootDirectory, applicationName) + ".config",
                                        DiscoveryIdentifier, topic))
            {
                // A limit of 3 keeps any "|" inside the subscription id in the last part, e.g.
                // "Cyretix.As.OIB.Discovery|T|a|b" gives id "a|b".
                string[] descriptors = settings.Key.Split(DiscoveryDelimiter.ToCharArray(), 3);
                // Contains is a substring test, so the topic test here is what really selects
                // entries. For example, the topic "OIB" occurs inside the prefix itself, so every
                // discovery key passes the filter. Likewise, topic "A" lets both "…|A|1" and
                // "…|AB|2" through, and only the first is kept.
                if (descriptors.Length == 3 && (topic.Length == 0 || descriptors[1] == topic))
                {
                    // The stored value (the endpoint) goes first, then the subscription id, then
                    // the topic.
                    result.Add(new EndpointHelper.DiscoveryDescription(settings.Value, descriptors[2], descriptors[1]));
                }
            }

            return result;
        }

        public static string GetSetting(string settingName, string defaultValue = "")
        {
            return GetSettingEx(Process.GetCurrentProcess().ProcessName, settingName, defaultValue);
        }

        /// <summary>
        /// The default comes back in three cases: the file was missing (it is then created empty),
        /// the key is absent or the file was corrupt and reset, or any exception was caught and
        /// logged.
        /// </summary>
        public static string GetSettingEx(string applicationName, string settingName, string defaultValue)
        {
            try
            {
                string fileName = Path.Combine(ConfigurationFileRootDirectory, applicationName) + ".config";

                if (!File.Exists(fileName))
                {
                    // The empty file is created at once so that later StoreSettingEx calls find
                    // it.
                    CreateDefaultSettingsFile(fileName);
                    return defaultValue;
                }
                else
                {
                    // Null means the key is absent or the file has just been recreated empty.
                    string value = ReadSettingRaw(fileName, settingName);
                    if (value != null)
                    {
                        return value;
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "GetSetting({0},{1},{2}) got exception: {3}", applicationName,
                             settingName, defaultValue, exception);
            }
            return defaultValue;
        }

        public static void RemoveDiscoveryString(EndpointHelper.DiscoveryDescription desc)
        {
            RemoveDiscoveryStringEx(Process.GetCurrentProcess().ProcessName, desc);
        }

        /// <summary>
        /// The key is rebuilt from desc.Topic and desc.Id, so the description must carry the same
        /// topic and id that were used when the entry was stored.
        /// </summary>
        public static void RemoveDiscoveryStringEx(string applicationName, EndpointHelper.DiscoveryDescription desc)
        {
            DeleteSettingRaw(Path.Combine(ConfigurationFileRootDirectory, applicationName) + ".config",
                             BuildDiscoveryString(desc.Topic, desc.Id));
        }

        public static void StoreSetting(string settingName, string value)
        {
            StoreSettingEx(Process.GetCurrentProcess().ProcessName, settingName, value);
        }

        /// <summary>
        /// The file is only rewritten when the stored value differs from the new one.
        /// </summary>
        public static void StoreSettingEx(string applicationName, string settingName, string value)
        {
            try
            {
                string fileName = Path.Combine(ConfigurationFileRootDirectory, applicationName) + ".config";

                string currentValue = null;

                if (!File.Exists(fileName))
                {
                    // On a new file the current value counts as empty. Storing "" into a missing
                    // file therefore creates the file but adds no key.
                    CreateDefaultSettingsFile(fileName);
                    currentValue = string.Empty;
                }
                // currentValue is still null here only when the file already existed at the start,
                // so a freshly created file is not read again.
                if (File.Exists(fileName) && currentValue == null)
                {
                    currentValue = ReadSettingRaw(fileName, settingName);
                }
                // A key that is absent reads as null, so storing null for an absent key writes
                // nothing either.
                if (currentValue != value)
                {
                    WriteSettingRaw(fileName, settingName, value);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "StoreSetting({0},{1},{2}) got exception: {3}", applicationName,
                             settingName, value, exception);
            }
        }

        /// <summary>
        /// Any existing file at this path is overwritten. Failures are only logged, and a Raw
        /// helper called next then finds no file and does nothing.
        /// </summary>
        private static void CreateDefaultSettingsFile(string fileName)
        {
            try
            {
                XmlDocument defaultConfiguration = new XmlDocument();

                string content = @"<?xml version=""1.0"" encoding=""utf-8"" ?> " + "\n";
                content += @"<configuration>" + "\n";
                content += @"  <appSettings>";
                content += @"  </appSettings>";
                content += @"</configuration>";

                defaultConfiguration.LoadXml(content);
                defaultConfiguration.Save(fileName);
                SidTranslator.SetDefaultAccesRightsForFile(fileName);
                Logger.DoLog(Logger.LogLevel.Info, "Created empty settings file: {0}", fileName);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Got exception when trying to create empty settings file {0}: {1}", fileName, exception);
            }
        }

        /// <summary>
        /// A missing file is a no-op. Only ConfigurationErrorsException is handled, and it wipes
        /// the file's other settings too.
        /// </summary>
        private static void DeleteSettingRaw(string fileName, string settingName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    ExeConfigurationFileMap exeFileMap = new ExeConfigurationFileMap();
                    exeFileMap.ExeConfigFilename = fileName;
                    Configuration settings = ConfigurationManager.OpenMappedExeConfiguration(
                        exeFileMap, ConfigurationUserLevel.None);
                    settings.AppSettings.Settings.Remove(settingName);
                    // The file is saved even when the key was not present.
                    settings.Save(ConfigurationSaveMode.Full);
                }
            }
            catch (ConfigurationErrorsException exception)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception when trying to Read Setting {0} from file {1}: {2}",
                             settingName, fileName, exception);

                try
                {
                    // Delete failures are ignored, because CreateDefaultSettingsFile overwrites
                    // the path anyway.
                    File.Delete(fileName);
                }
                    // ReSharper disable EmptyGeneralCatchClause
                catch
                    // ReSharper restore EmptyGeneralCatchClause
                {
                }

                CreateDefaultSettingsFile(fileName);
            }
        }

        /// <summary>
        /// Returns null when the file is missing, the key is absent, or the file could not be
        /// parsed and was reset.
        /// </summary>
        private static string ReadSettingRaw(string fileName, string settingName)
        {
            if (File.Exists(fileName))
            {
                try
                {
                    ExeConfigurationFileMap exeFileMap = new ExeConfigurationFileMap();
                    exeFileMap.ExeConfigFilename = fileName;
                    Configuration settings = ConfigurationManager.OpenMappedExeConfiguration(
                        exeFileMap, ConfigurationUserLevel.None);
                    KeyValueConfigurationElement setting = settings.AppSettings.Settings[settingName];
                    if (setting != null)
                    {
                        return setting.Value;
                    }
                }
                catch (ConfigurationErrorsException exception)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Got exception when trying to Read Setting {0} from file {1}: {2}",
                                 settingName, fileName, exception);

                    try
                    {
                        File.Delete(fileName);
                    }
                        // ReSharper disable EmptyGeneralCatchClause
                    catch
                        // ReSharper restore EmptyGeneralCatchClause
                    {
                    }

                    CreateDefaultSettingsFile(fileName);
                }
            }
            return null;
        }

        /// <summary>
        /// A key is kept only when it both starts with keyStartsWith and contains keyContains. An
        /// empty keyContains matches every prefixed key. Results come in the file's order.
        /// </summary>
        private static List<KeyValuePair<string, string>> ReadSettingsRawWildCard(string fileName, string keyStartsWith,
                                                                                   string keyContains)
        {
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();

            if (File.Exists(fileName))
            {
                try
                {
                    ExeConfigurationFileMap exeFileMap = new ExeConfigurationFileMap();
                    exeFileMap.ExeConfigFilename = fileName;
                    Configuration settings = ConfigurationManager.OpenMappedExeConfiguration(
                        exeFileMap, ConfigurationUserLevel.None);

                    foreach (KeyValueConfigurationElement setting in settings.AppSettings.Settings)
                    {
                        if (setting.Key.StartsWith(keyStartsWith) && setting.Key.Contains(keyContains))
                        {
                            result.Add(new KeyValuePair<string, string>(setting.Key, setting.Value));
                        }
                    }
                }
                catch (ConfigurationErrorsException exception)
                {
                    Logger.DoLog(Logger.LogLevel.Warn,
                                 "Got exception when trying to Read Setting that either starts with: {0} or contains: {1} from file {2}: {3}",
                                 keyStartsWith, keyContains, fileName, exception);

                    try
                    {
                        File.Delete(fileName);
                    }
                        // ReSharper disable EmptyGeneralCatchClause
                    catch
                        // ReSharper restore EmptyGeneralCatchClause
                    {
                    }

                    // After a reset, the list collected so far is returned.
                    CreateDefaultSettingsFile(fileName);
                }
            }

            return result;
        }

        /// <summary>
        /// Nothing is written when the file does not exist.
        /// </summary>
        private static void WriteSettingRaw(string fileName, string settingName, string value)
        {
            if (File.Exists(fileName))
            {
                try
                {
                    ExeConfigurationFileMap exeFileMap = new ExeConfigurationFileMap();
                    exeFileMap.ExeConfigFilename = fileName;
                    Configuration settings = ConfigurationManager.OpenMappedExeConfiguration(
                        exeFileMap, ConfigurationUserLevel.None);
                    // The indexer gives null for an absent key, so setting .Value directly would
                    // fail and the key must be added instead.
                    if (settings.AppSettings.Settings[settingName] == null)
                    {
                        settings.AppSettings.Settings.Add(settingName, value);
                    }
                    else
                    {
                        settings.AppSettings.Settings[settingName].Value = value;
                    }

                    settings.Save(ConfigurationSaveMode.Full);
                }
                catch (ConfigurationErrorsException exception)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Got exception when trying to Read Setting {0} from file {1}: {2}",
                                 settingName, fileName, exception);

                    try
                    {
                        File.Delete(fileName);
                    }
                        // ReSharper disable EmptyGeneralCatchClause
                    catch
                        // ReSharper restore EmptyGeneralCatchClause
                    {
                    }

                    CreateDefaultSettingsFile(fileName);
                }
            }
        }

        /// <summary>
        /// Builds "&lt;prefix&gt;|&lt;topic&gt;|&lt;subscriptionId&gt;", e.g.
        /// "Cyretix.As.OIB.Discovery|T|42"; a "|" inside the topic would shift the split when
        /// reading.
        /// </summary>
        private static string BuildDiscoveryString(string topic, string subscriptionId)
        {
            return string.Format("{0}{1}{2}{3}{4}", DiscoveryIdentifier, DiscoveryDelimiter, topic, DiscoveryDelimiter,
                                 subscriptionId);
        }
    }
}
