/*
 * Reads the discovery part of the oib configuration section group. That part is a section with
 * eventing addresses and flags, plus a default collection of per-service entries keyed by their
 * serviceConfigurationName. The section class keeps one static Configuration object, opened from
 * web.config when running under ASP.NET hosting and from the executable's config file otherwise,
 * and every static accessor resolves the section through OibConfigurationGroup.Discovery on that
 * object. Callers read with GetSection, change properties in memory and then call Save, which
 * writes the same cached object back. GetLatestSection reopens the file first, so edits made on
 * the previous object are no longer reachable through Save. An entry whose key is "*" switches the
 * collection's string indexer to answer lookups with that entry.
 */
using System;
using System.Configuration;
using System.Web.Hosting;
using System.Web.Configuration;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>
    /// Keyed collection of per-service discovery entries; the key is each element's
    /// ServiceConfiguration value, so two add elements with the same serviceConfigurationName map
    /// to one key.
    /// </summary>
    public class DiscoveryConfigurationCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Set once an entry keyed "*" passes through Add or the BaseAdd override; while it is
        /// true, the string indexer scans for that entry before trying an exact key match.
        /// </summary>
        private bool m_bApplyToAll = false;

        protected override ConfigurationElement CreateNewElement()
        {
            return new DiscoveryConfigurationElement();
        }

        protected override Object GetElementKey(ConfigurationElement element)
        {
            // Entries are keyed by serviceConfigurationName, which is why
            // Remove(DiscoveryConfigurationElement) and Remove(string) can both delete by that
            // string.
            return ((DiscoveryConfigurationElement)element).ServiceConfiguration;
        }

        public DiscoveryConfigurationElement this[int index]
        {
            get
            {
                return (DiscoveryConfigurationElement)BaseGet(index);
            }
            set
            {
                // Replacing an element first removes the one at that index and then inserts the
                // new one at the same index, so the position of the entry in the collection is
                // kept.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }

        public new DiscoveryConfigurationElement this[string configSection]
        {
            get
            {
                // Example: with entries "*" and "Alpha" both present, this["Alpha"] returns the
                // "*" entry, because this scan runs before the key lookup; only when no "*" entry
                // is found does control fall through to BaseGet.
                if (m_bApplyToAll)
                {
                    // Find section with '*' would be. Return that.
                    foreach (ConfigurationElement e in this)
                    {
                        DiscoveryConfigurationElement elem = (DiscoveryConfigurationElement)e;
                        if (elem.ServiceConfiguration == "*")
                            return elem;

                    }
                }
                // Exact key lookup on serviceConfigurationName; yields null when no entry has that
                // key.
                return (DiscoveryConfigurationElement)BaseGet(configSection);
            }
        }

        public int IndexOf(DiscoveryConfigurationElement discovery)
        {
            return BaseIndexOf(discovery);
        }

        public void Add(DiscoveryConfigurationElement discovery)
        {
            // The wildcard key is checked here as well as in the BaseAdd override, so the flag is
            // set on either path that adds the element.
            if (discovery.ServiceConfiguration == "*")
                m_bApplyToAll = true;

            BaseAdd(discovery);
        }
        protected override void BaseAdd(ConfigurationElement element)
        {
            if (((DiscoveryConfigurationElement)element).ServiceConfiguration == "*")
                m_bApplyToAll = true;

            // Passing false for throwIfExists means that adding an element whose key is already
            // present does not throw.
            BaseAdd(element, false);
        }

        public void Remove(DiscoveryConfigurationElement discovery)
        {
            // Removes by key only when BaseIndexOf finds this element in the collection; otherwise
            // the call does nothing.
            if (BaseIndexOf(discovery) >= 0)
                BaseRemove(discovery.ServiceConfiguration);
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public void Remove(string name)
        {
            // Removes the entry whose serviceConfigurationName equals the given name.
            BaseRemove(name);
        }

        public void Clear()
        {
            BaseClear();
        }
    }

    /// <summary>
    /// One discovery entry for a service. String defaults such as "false" are converted by the
    /// configuration system to the property's type, so for example Grouped defaults to false when
    /// the attribute is absent.
    /// </summary>
    public class DiscoveryConfigurationElement : ConfigurationElement
    {
        /// <summary>
        /// Collection key of the entry; the value "*" makes DiscoveryConfigurationCollection return
        /// this entry for string lookups.
        /// </summary>
        [ConfigurationProperty("serviceConfigurationName", DefaultValue = "", IsRequired = true)]
        public string ServiceConfiguration
        {
            get
            {
                return (string)this["serviceConfigurationName"];
            }
            set
            {
                this["serviceConfigurationName"] = value;
            }
        }

        [ConfigurationProperty("serviceName", DefaultValue = "", IsRequired = true)]
        public string ServiceName
        {
            get
            {
                return (string)this["serviceName"];
            }
            set
            {
                this["serviceName"] = value;
            }
        }

        [ConfigurationProperty("serviceVersion", DefaultValue = "", IsRequired = true)]
        public string ServiceVersion
        {
            get
            {
                return (string)this["serviceVersion"];
            }
            set
            {
                this["serviceVersion"] = value;
            }
        }

        [ConfigurationProperty("product", DefaultValue = "", IsRequired = true)]
        public string Product
        {
            get
            {
                return (string)this["product"];
            }
            set
            {
                this["product"] = value;
            }
        }

        [ConfigurationProperty("description", DefaultValue = "V1.0", IsRequired = true)]
        public string Description
        {
            get
            {
                return (string)this["description"];
            }
            set
            {
                this["description"] = value;
            }
        }

        /// <summary>
        /// Required boolean; a missing grouped attribute makes the configuration system reject the
        /// element on load, and the "false" default only applies where no such check is made.
        /// </summary>
        [ConfigurationProperty("grouped", DefaultValue = "false", IsRequired = true)]
        public bool Grouped
        {
            get
            {
                return (bool)this["grouped"];
            }
            set
            {
                this["grouped"] = value;
            }
        }

        [ConfigurationProperty("equipmentconnectorendpoint", DefaultValue = "", IsRequired = false)]
        public string EquipmentConnectorEndpoint
        {
            get
            {
                return (string)this["equipmentconnectorendpoint"];
            }
            set
            {
                this["equipmentconnectorendpoint"] = value;
            }
        }

        [ConfigurationProperty("implementsiequipmentconnector", DefaultValue = "false", IsRequired = false)]
        public bool ImplementsIEquipmentConnector
        {
            get
            {
                return (bool)this["implementsiequipmentconnector"];
            }
            set
            {
                this["implementsiequipmentconnector"] = value;
            }
        }

        [ConfigurationProperty("oibinternalservice", DefaultValue = "false", IsRequired = false)]
        public bool OIBInternalService
        {
            get
            {
                return (bool)this["oibinternalservice"];
            }
            set
            {
                this["oibinternalservice"] = value;
            }
        }

        [ConfigurationProperty("globalservice", DefaultValue = "false", IsRequired = false)]
        public bool GlobalService
        {
            get
            {
                return (bool)this["globalservice"];
            }
            set
            {
                this["globalservice"] = value;
            }
        }

        [ConfigurationProperty("healthCheckEndpoint", DefaultValue = "", IsRequired = false)]
        public string HealthCheckEndpoint
        {
            get
            {
                return (string)this["healthCheckEndpoint"];
            }
            set
            {
                this["healthCheckEndpoint"] = value;
            }
        }

        /// <summary>
        /// Unlike the boolean flags, this default is given as an int, 0, rather than as a string.
        /// </summary>
        [ConfigurationProperty("orderIndex", DefaultValue = 0, IsRequired = false)]
        public int OrderIndex
        {
            get
            {
                return (int)this["orderIndex"];
            }
            set
            {
                this["orderIndex"] = value;
            }
        }

        [ConfigurationProperty("deactivateHealthCheck", DefaultValue = "false", IsRequired = false)]
        public bool DeactivateHealthCheck
        {
            get
            {
                return (bool)this["deactivateHealthCheck"];
            }
            set
            {
                this["deactivateHealthCheck"] = value;
            }
        }

    }

    /// <summary>
    /// Configuration section for discovery, reached only through the oib section group; its static
    /// methods share the cached m_config below.
    /// </summary>
    public class DiscoveryConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Shared by every static accessor of this class; it stays null until the first GetSection
        /// call opens a file or is handed a Configuration, and it is the object Save writes back.
        /// </summary>
        private static System.Configuration.Configuration m_config = null;

        public static DiscoveryConfigurationSection GetSection()
        {

            // The file is opened only on the first call; later calls reuse the cached object and
            // therefore also see any unsaved in-memory changes made through it.
            if (m_config == null)
            {
                GetConfig();
            }

            return GetSection("oib");
        }

        public static DiscoveryConfigurationSection GetLatestSection()
        {
            // Always reopens and replaces the cached Configuration, so values are re-read from
            // disk and Save afterwards writes this new object.
            GetConfig();

            return GetSection("oib");
        }

        public static bool Save()
        {
            // Returns false without writing anything when no configuration has been opened or
            // supplied yet.
            if (m_config != null)
            {
                // SaveCopy is called on the cached object before the main save.
                m_config.SaveCopy();
                // Modified mode writes only properties that were changed on this Configuration
                // object.
                m_config.Save(ConfigurationSaveMode.Modified);
                return true;
            }

            return false;
        }

        public static DiscoveryConfigurationSection GetSection(System.Configuration.Configuration config)
        {
            // A configuration that is already cached wins: the argument is taken only when nothing
            // is cached yet, and otherwise the cached object is used.
            if (m_config == null)
            {
                m_config = config;
            }

            return GetSection("oib");
        }

        public static DiscoveryConfigurationSection GetSection(string groupName)
        {
            if (m_config == null)
            {
                GetConfig();
            }

            if (m_config != null)
            {
                // Looks up the section group named oib and reads its discovery section; yields
                // null when the group is absent or is not an OibConfigurationGroup.
                OibConfigurationGroup grp = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
                if (grp != null)
                    return grp.Discovery;
            }

            return null;
        }

        private static void GetConfig()
        {
            // Under ASP.NET hosting, opens the web.config of the application root ("~"); otherwise
            // opens the application configuration file of the running executable, without
            // user-level files.
            if (HostingEnvironment.IsHosted)
            {
                m_config = WebConfigurationManager.OpenWebConfiguration("~");
            }
            else
            {
                m_config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            }
        }

        /// <summary>
        /// As the default collection, the add, clear and remove elements sit directly inside the
        /// discovery element, with no wrapping services element.
        /// </summary>
        [ConfigurationProperty("services", IsDefaultCollection = true)]
        [ConfigurationCollection(typeof(DiscoveryConfigurationCollection),
            AddItemName = "add",
            ClearItemsName = "clear",
            RemoveItemName = "remove")]
        public DiscoveryConfigurationCollection Services
        {
            get
            {
                DiscoveryConfigurationCollection collection = (DiscoveryConfigurationCollection)base["services"];
                return collection;
            }
        }

        /// <summary>
        /// Enum-typed attribute; the configuration system parses the attribute text into a
        /// DiscoveryMode value, and the default is Eventing.
        /// </summary>
        [ConfigurationProperty("discoveryMode", DefaultValue = DiscoveryMode.Eventing, IsRequired = true)]
        public DiscoveryMode DiscoveryMode
        {
            get
            {
                return (DiscoveryMode)this["discoveryMode"];
            }
            set
            {
                this["discoveryMode"] = value;
            }
        }

        /// <summary>
        /// Required boolean with a typed default of false.
        /// </summary>
        [ConfigurationProperty("discoveryDebugUtility", DefaultValue = false, IsRequired = true)]
        public bool DiscoveryDebugUtility
        {
            get
            {
                return (bool)this["discoveryDebugUtility"];
            }
            set
            {
                this["discoveryDebugUtility"] = value;
            }
        }

        [ConfigurationProperty("subscriptionManagerAddress", DefaultValue = "", IsRequired = true)]
        public string SubscriptionManagerAddress
        {
            get
            {
                return (string)this["subscriptionManagerAddress"];
            }
            set
            {
                this["subscriptionManagerAddress"] = value;
            }
        }

        /// <summary>
        /// The only address property here that is not required, so it may be left out of the file.
        /// </summary>
        [ConfigurationProperty("subscriptionManagerRenewAddress", DefaultValue = "", IsRequired = false)]
        public string SubscriptionManagerRenewAddress
        {
            get
            {
                return (string)this["subscriptionManagerRenewAddress"];
            }
            set
            {
                this["subscriptionManagerRenewAddress"] = value;
            }
        }

        [ConfigurationProperty("notificationManagerAddress", DefaultValue = "V1.0", IsRequired = true)]
        public string NotificationManagerAddress
        {
            get
            {
                return (string)this["notificationManagerAddress"];
            }
            set
            {
                this["notificationManagerAddress"] = value;
            }
        }

        [ConfigurationProperty("discoveryListenAddress", DefaultValue = "", IsRequired = true)]
        public string DiscoveryListenAddress
        {
            get
            {
                return (string)this["discoveryListenAddress"];
            }
            set
            {
                this["discoveryListenAddress"] = value;
            }
        }

        [ConfigurationProperty("eventingAdministrationAddress", DefaultValue = "", IsRequired = true)]
        public string EventingAdministrationAddress
        {
            get
            {
                return (string)this["eventingAdministrationAddress"];
            }
            set
            {
                this["eventingAdministrationAddress"] = value;
            }
        }

        /// <summary>
        /// Optional flag; the "false" string default is converted to a boolean when the attribute
        /// is absent.
        /// </summary>
        [ConfigurationProperty("isProxy", DefaultValue = "false", IsRequired = false)]
        public bool IsProxy
        {
            get
            {
                return (bool)this["isProxy"];
            }
            set
            {
                this["isProxy"] = value;
            }
        }
    }
}
