namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    using System.Configuration;
    using System.Web.Configuration;
    using System.Web.Hosting;
    using Cyretix.As.Oib.Common.Utilities;
    /// <summary>
    /// The discovery configuration collection.
    /// </summary>
    public class DiscoveryConfigurationCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// The apply to all.
        /// </summary>
        private bool m_bApplyToAll;

        /// <summary>
        /// When overridden in a derived class, creates a new <see cref="T:System.Configuration.ConfigurationElement"/>.
        /// </summary>
        /// <returns>
        /// A new <see cref="T:System.Configuration.ConfigurationElement"/>.
        /// </returns>
        protected override ConfigurationElement CreateNewElement()
        {
            // Called by the configuration system for each "add" entry it reads, so every entry
            // becomes a DiscoveryConfigurationElement.
            return new DiscoveryConfigurationElement();
        }

        /// <summary>
        /// Gets the element key for a specified configuration element when overridden in a derived class.
        /// </summary>
        /// <param name="element">The <see cref="T:System.Configuration.ConfigurationElement"/> to return the key for.</param>
        /// <returns>
        /// An <see cref="T:System.Object"/> that acts as the key for the specified <see cref="T:System.Configuration.ConfigurationElement"/>.
        /// </returns>
        protected override object GetElementKey(ConfigurationElement element)
        {
            // serviceConfigurationName is the key. Remove(string) and the string indexer look
            // entries up by it, and the value "*" marks an entry that applies to every service.
            return ((DiscoveryConfigurationElement)element).ServiceConfiguration;
        }

        /// <summary>
        /// Gets or sets the Discovery setting element at the given index.
        /// </summary>
        public DiscoveryConfigurationElement this[int index]
        {
            get
            {
                return (DiscoveryConfigurationElement)BaseGet(index);
            }
            set
            {
                // Any entry at the index is removed first, so the new one takes its position
                // rather than pushing the old one along.
                if (this.BaseGet(index) != null)
                {
                    this.BaseRemoveAt(index);
                }

                this.BaseAdd(index, value);
            }
        }

        /// <summary>
        /// Gets the <see cref="DiscoveryConfigurationElement"/> with the specified configuration section.
        /// </summary>
        public DiscoveryConfigurationElement this[string configSection]
        {
            get
            {
                // Once a "*" entry has been added, a name lookup returns that entry whatever name
                // is asked for.
                if (m_bApplyToAll)
                {
                    // if we have one element that applies to all , return it
                    foreach (object element in this)
                    {
                        DiscoveryConfigurationElement discoveryConfig = (DiscoveryConfigurationElement)(element as ConfigurationElement);
                        if (discoveryConfig.ServiceConfiguration == "*")
                        {
                            return discoveryConfig;
                        }
                    }
                }
                // Keyed lookup, which returns null when no entry has this
                // serviceConfigurationName. It is also reached when the flag is set but no "*"
                // entry is found in the loop.
                return (DiscoveryConfigurationElement)BaseGet(configSection);
            }
        }

        /// <summary>
        /// serch ios the index of this element
        /// </summary>
        /// <param name="discovery"> discovery element to check </param>
        /// <returns> index of this element </returns>
        public int IndexOf(DiscoveryConfigurationElement discovery)
        {
            // Returns -1 when the element is not in the collection.
            return BaseIndexOf(discovery);
        }

        /// <summary>
        /// Adds the specified discovery.
        /// </summary>
        public void Add(DiscoveryConfigurationElement discovery)
        {
            // The flag is set before adding. The call below goes to the overridden BaseAdd, which
            // checks the same condition again.
            if (discovery.ServiceConfiguration == "*")
            {
                m_bApplyToAll = true;
            }

            this.BaseAdd(discovery);
        }
        /// <summary>
        /// Adds a <see cref="T:System.Configuration.ConfigurationElement"/> to the <see cref="T:System.Configuration.ConfigurationElementCollection"/>.
        /// </summary>
        /// <param name="element">The <see cref="T:System.Configuration.ConfigurationElement"/> to add.</param>
        protected override void BaseAdd(ConfigurationElement element)
        {
            // This override covers every single-argument add, not only those made through Add, so
            // a "*" entry always raises the flag.
            if (((DiscoveryConfigurationElement)element).ServiceConfiguration == "*")
            {
                m_bApplyToAll = true;
            }

            // Passing false means an entry whose key is already present does not throw here.
            this.BaseAdd(element, false);
        }

        /// <summary>
        /// Removes the specified discovery.
        /// </summary>
        /// <param name="discovery">The discovery.</param>
        public void Remove(DiscoveryConfigurationElement discovery)
        {
            // Removal goes by key. An element that is not in the collection is skipped without
            // error.
            if (BaseIndexOf(discovery) >= 0)
            {
                BaseRemove(discovery.ServiceConfiguration);
            }
        }

        /// <summary>
        /// And the remove at.
        /// </summary>
        /// <param name="index">The index.</param>
        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        /// <summary>
        /// And the remove.
        /// </summary>
        /// <param name="name">The name.</param>
        public void Remove(string name)
        {
            // The name is the serviceConfigurationName key, and a name with no matching entry
            // removes nothing.
            BaseRemove(name);
        }

        /// <summary>
        /// And the clear.
        /// </summary>
        public void Clear()
        {
            BaseClear();
        }
    }

    /// <summary>
    /// The discovery configuration element.
    /// </summary>
    public class DiscoveryConfigurationElement : ConfigurationElement
    {
        /// <summary>
        /// Gets or sets the configuration.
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

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the product.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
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
        /// Gets or sets a value indicating whether grouped.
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

        /// <summary>
        /// Gets or sets the equipmentconnectorendpoint.
        /// Leave blank if 1) the service does NOT implement IEquipmentConnector 2) the corresponding connector is configured to forward to the NM!!!
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether the service implements IEquipmentConnector or not.
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether the service is an OIB Internal service (not supporting DVE, not IoT compliant...)
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether the service is a global service i.e. it should be shared by all [GLOBAL] sites... 
        /// This implies that the owning options ($$CO) must all be of a specific type when the hosting connector is registered in the current site.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the healthCheckEndpoint.
        /// Leave blank if the service uses a custom adaptor that does not support the HealthCheck semantics.
        /// </summary>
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
        /// Gets or sets the orderIndex.
        /// Defines the sequential order in whih the connectors are being executed...
        /// Simple HTTP Connectors use OrderIndex 1 to 5
        /// Simple SOAP Connectors use OrderIndex 6 to 10
        /// Eventing Connectors use OrderIndex 11-20
        /// Extenstions (connector acting both as a client and server e.g. for IEquipmentConnector, should use an order index 
        /// greate than max(11-19) so that they are executed AFTER the TransformationIndex is populated. At the moment these are executed last...
        /// </summary>
        [ConfigurationProperty("orderIndex", DefaultValue = 0, IsRequired = false)]
        public int OrderIndex
        {
            get
            {
                // An entry without orderIndex gets 0, which lies below every range listed in the
                // summary above.
                return (int)this["orderIndex"];
            }
            set
            {
                this["orderIndex"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the healthCeck should be DeActivated.
        /// Option <code>false</code> : Activate the HealthCheck which is the default value which will Set In Service and Out Of services states.
        /// Option <code>true</code> : DeActivate the Healt Check Even But Does keep an eye on the SubscriptionManagerAddres On line  
        /// </summary>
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
    /// The discovery config section.
    /// </summary>
    public class DiscoveryConfigurationSection : System.Configuration.ConfigurationSection
    {
        /// <summary>
        /// Gets the section.
        /// </summary>
        /// <returns>The default <see cref="DiscoveryConfigurationSection"/>.</returns>
        public static DiscoveryConfigurationSection GetSection()
        {
            // The configuration is loaded once and shared with Save and every GetSection overload
            // of this class.
            if (m_config == null)
            {
                GetConfig();
            }

            return GetSection("oib");
        }

        /// <summary>
        /// Gets the latest section. The result is not cached and always reflects the latest values
        /// </summary>
        /// <returns>The default <see cref="DiscoveryConfigurationSection"/>.</returns>
        public static DiscoveryConfigurationSection GetLatestSection()
        {
            // This always reopens the file and replaces the cached configuration, so later
            // GetSection and Save calls also use the fresh copy. Changes made to the previous
            // object and not saved are dropped.
            GetConfig();

            return GetSection("oib");
        }

        /// <summary>
        /// The save.
        /// </summary>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public static bool Save()
        {
            // Returns false only when no configuration has been opened yet, and nothing is written
            // in that case.
            if (m_config != null)
            {
                m_config.SaveCopy();
                // Modified mode writes only the values changed since the configuration was opened.
                // Errors while writing the file reach the caller as exceptions.
                m_config.Save(System.Configuration.ConfigurationSaveMode.Modified);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The get section.
        /// </summary>
        /// <param name="config">The config.</param>
        /// <returns>The <see cref="DiscoveryConfigurationSection"/>.</returns>
        public static DiscoveryConfigurationSection GetSection(System.Configuration.Configuration config)
        {
            // The given configuration is adopted only when nothing is cached yet. Once one is
            // loaded, the argument has no effect. A null argument falls through to the default
            // load in GetSection.
            if (m_config == null)
            {
                m_config = config;
            }

            return GetSection("oib");
        }

        /// <summary>
        /// The get section.
        /// </summary>
        /// <param name="groupName">Name of the group.</param>
        /// <returns>
        /// The <see cref="DiscoveryConfigurationSection"/>.
        /// </returns>
        public static DiscoveryConfigurationSection GetSection(string groupName)
        {
            if (m_config == null)
            {
                GetConfig();
            }
            if (m_config != null)
            {
                // Null when the "oib" group is missing or of another type.
                OibConfigurationGroup oibGroup = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
                if (oibGroup != null)
                {
                    return oibGroup.Discovery;
                }
            }
            return null;
        }

        /// <summary>
        /// The get config.
        /// </summary>
        private static void GetConfig()
        {
            // Hosted in ASP.NET, this opens the application root web.config. Otherwise it opens
            // the executable's config file without user-level settings.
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
        /// Gets or sets The services that OIB is offering.
        // Service 1 = Service provided using OIB V3 notification and discovery mechanism
        // Service 2 = Equipment Connector
        // Service 5 = Site Discovery
        // Service 6 = Eventing Subscription services
        // Service 7 = Connector Admin service
        // Service 8 = Web services
        // Service 10 = Discovery, Notifications, SMTP
        /// </summary>
        [ConfigurationProperty("services", IsDefaultCollection = true)]
        [ConfigurationCollection(typeof(DiscoveryConfigurationCollection), AddItemName = "add", ClearItemsName = "clear", RemoveItemName = "remove")]
        public DiscoveryConfigurationCollection Services
        {
            get
            {
                // Because this is the default collection, the "add", "clear" and "remove" elements
                // sit directly inside the section with no wrapping "services" element.
                return (DiscoveryConfigurationCollection)this["services"];
            }
        }

        /// <summary>
        /// Gets or sets the discovery mode
        /// </summary>
        [ConfigurationProperty("discoveryMode", DefaultValue = DiscoveryMode.Eventing, IsRequired = true)]
        public DiscoveryMode DiscoveryMode
        {
            get
            {
                // The enum is read from its name in the file. An unknown name makes loading fail,
                // and an absent attribute gives Eventing.
                return (DiscoveryMode)this["discoveryMode"];
            }
            set
            {
                this["discoveryMode"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the system should provide debug information in the SD for debugging.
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

        /// <summary>
        /// Gets or sets the Eventing subscription manager to be used. Must match the masked name from ACPT.
        /// </summary>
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
        /// Gets or sets the Eventing subscription manager to be used. Vanilla address!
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

        /// <summary>
        /// Gets or sets the Notification manager to be used ie.g. SMTP for sending email, etc...
        /// </summary>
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

        /// <summary>
        /// Gets or sets the DiscoveryListen.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the eventing administration address to be used.
        /// </summary>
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
        /// Gets or sets a value indicating whether the IsProxy.
        /// Optional attribute, Default value 'false', 
        /// When this configuration flag is defined and activated (true) we force the proxy to be used by the connectors...
        /// The implementation of proxy management is done through the web.config or app.config and not within OIB
        /// </summary>
        [ConfigurationProperty("isProxy", DefaultValue = "false", IsRequired = false)]
        public bool IsProxy
        {
            get
            {
                // The flag is only read from configuration here. The proxy settings themselves
                // come from web.config or app.config.
                return (bool)this["isProxy"];
            }
            set
            {
                this["isProxy"] = value;
            }
        }

        private static System.Configuration.Configuration m_config;
    }
}
