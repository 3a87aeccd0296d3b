/*
 * Describes the service pool part of the oib configuration. The section holds an optional worker
 * element and a routers collection. Each router carries host addresses, ports, a pooling mode and
 * its own list of services, and the worker carries a service list as well. Both lists use
 * ServicePoolConfigurationCollection, whose items name a service class, contract and assembly. The
 * section class caches one static Configuration, opened from web.config under ASP.NET hosting or
 * from the executable's config file otherwise, and reaches its data through
 * OibConfigurationGroup.ServicePool. GetLatestSection reopens the file, and Save writes modified
 * values back from the cached object.
 */
using System;
using System.Configuration;
using System.Web.Hosting;
using System.Web.Configuration;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>
    /// Contains the collection of services hosted by the service pool.
    /// </summary>
    public class ServicePoolConfigurationCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ServicePoolConfigurationElement();
        }

        protected override Object GetElementKey(ConfigurationElement element)
        {
            // Items are keyed by the element's GetHashCode result rather than by any of its
            // attributes.
            return element.GetHashCode();
        }

        public ServicePoolConfigurationElement this[int index]
        {
            get
            {
                return (ServicePoolConfigurationElement)BaseGet(index);
            }
            set
            {
                // Replacing removes the element at that index and inserts the new one at the same
                // position.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }

        public new ServicePoolConfigurationElement this[string configSection]
        {
            get
            {
                // Looks the argument up directly as a collection key.
                return (ServicePoolConfigurationElement)BaseGet(configSection);
            }
        }

        public int IndexOf(ServicePoolConfigurationElement config)
        {
            return BaseIndexOf(config);
        }

        public void Add(ServicePoolConfigurationElement config)
        {
            BaseAdd(config);
        }
        protected override void BaseAdd(ConfigurationElement element)
        {
            // With throwIfExists false, adding an element whose key is already present does not
            // throw.
            BaseAdd(element, false);
        }

        public void Remove(ServicePoolConfigurationElement config)
        {
            // Removes only when BaseIndexOf finds the element, using the key recomputed from that
            // element.
            if (BaseIndexOf(config) >= 0)
            {
                BaseRemove(GetElementKey(config));
            }
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public void Remove(string name)
        {
            // Passes the name straight to BaseRemove as the key.
            BaseRemove(name);
        }

        public void Clear()
        {
            BaseClear();
        }
    }

    /// <summary>
    /// Configuration element describing a pooled service by its class,
    /// contract and assembly.
    /// </summary>
    public class ServicePoolConfigurationElement : ConfigurationElement
    {

        [ConfigurationProperty("serviceClassName", DefaultValue = "", IsRequired = true)]
        public string ServiceClass
        {
            get
            {
                return (string)this["serviceClassName"];
            }
            set
            {
                this["serviceClassName"] = value;
            }
        }

        [ConfigurationProperty("serviceContractName", DefaultValue = "", IsRequired = true)]
        public string Contract
        {
            get
            {
                return (string)this["serviceContractName"];
            }
            set
            {
                this["serviceContractName"] = value;
            }
        }

        [ConfigurationProperty("serviceAssemblyName", DefaultValue = "", IsRequired = true)]
        public string Assembly
        {
            get
            {
                return (string)this["serviceAssemblyName"];
            }
            set
            {
                this["serviceAssemblyName"] = value;
            }
        }
    }

    public class ServicePoolConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Shared by all static accessors of this section class and written back by Save; it stays
        /// null until the first GetSection call.
        /// </summary>
        private static System.Configuration.Configuration m_config = null;

        public static ServicePoolConfigurationSection GetSection()
        {
            if (m_config == null)
            {
                GetConfig();
            }

            return GetSection("oib");
        }

        public static ServicePoolConfigurationSection GetLatestSection()
        {
            // Always reopens, replacing the cached object, so earlier unsaved edits are no longer
            // reachable through Save.
            GetConfig();

            return GetSection("oib");
        }

 
        public static ServicePoolConfigurationSection GetSection(System.Configuration.Configuration config)
        {
            // The argument is taken only when nothing is cached yet; otherwise the cached
            // configuration is used.
            if (m_config == null)
            {
                m_config = config;
            }

            return GetSection("oib");
        }

        public static ServicePoolConfigurationSection GetSection(string groupName)
        {
            if (m_config == null)
            {
                GetConfig();
            }

            // Relies on m_config being non-null here, which the branch above ensures on the first
            // call; the result is null when the oib group is missing or is of another type.
            OibConfigurationGroup grp = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
            if (grp != null)
                return grp.ServicePool;
            return null;
        }

        private static void GetConfig()
        {
            // Under ASP.NET hosting, opens the root web.config; otherwise opens the running
            // executable's configuration file, without user-level files.
            if (HostingEnvironment.IsHosted)
            {
                m_config = WebConfigurationManager.OpenWebConfiguration("~");
            }
            else
            {
                m_config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            }
        }

        public static bool Save()
        {
            // Returns false when nothing has been opened; otherwise it calls SaveCopy and then
            // saves only modified properties.
            if (m_config != null)
            {
                m_config.SaveCopy();
                m_config.Save(ConfigurationSaveMode.Modified);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Optional nested worker element; the configuration system supplies an instance with
        /// defaults when it is absent.
        /// </summary>
        [ConfigurationProperty("worker", IsRequired = false)]
        public ServicePoolWorkerConfigurationElement Worker
        {
            get
            {
                return (ServicePoolWorkerConfigurationElement)this["worker"];
            }
            set
            {
                this["worker"] = value;
            }
        }

        /// <summary>
        /// Not a default collection: router entries are written as router elements inside a routers
        /// element, with clear and remove as the other item names.
        /// </summary>
        [ConfigurationProperty("routers", IsRequired = false)]
        [ConfigurationCollection(typeof(ServicePoolRouterConfigurationElementCollecction),
            AddItemName = "router",
            ClearItemsName = "clear",
            RemoveItemName = "remove")]
        public ServicePoolRouterConfigurationElementCollecction Routers
        {
            get
            {
                return (ServicePoolRouterConfigurationElementCollecction)this["routers"];
            }
        }
    }

    /// <summary>
    /// One router entry: where it listens, how it pools, where worker processes come from and which
    /// services it hosts.
    /// </summary>
    public class ServicePoolRouterConfigurationElement : ConfigurationElement
    {
        /// <summary>
        /// Required boolean; the "false" string default is converted to bool.
        /// </summary>
        [ConfigurationProperty("enabled", DefaultValue = "false", IsRequired = true)]
        public bool Enabled
        {
            get
            {
                return (bool)this["enabled"];
            }
            set
            {
                this["enabled"] = value;
            }
        }

        [ConfigurationProperty("hostTcpAddress", DefaultValue = "", IsRequired = true)]
        public string HostTcpAddress
        {
            get
            {
                return (string)this["hostTcpAddress"];
            }
            set
            {
                this["hostTcpAddress"] = value;
            }
        }

        /// <summary>
        /// The string default "9000" is converted to int; httpPort below has the same default.
        /// </summary>
        [ConfigurationProperty("tcpPort", DefaultValue = "9000", IsRequired = true)]
        public int TcpPort
        {
            get
            {
                return (int)this["tcpPort"];
            }
            set
            {
                this["tcpPort"] = value;
            }
        }

        [ConfigurationProperty("hostHttpAddress", DefaultValue = "", IsRequired = true)]
        public string HostHttpAddress
        {
            get
            {
                return (string)this["hostHttpAddress"];
            }
            set
            {
                this["hostHttpAddress"] = value;
            }
        }

        [ConfigurationProperty("httpPort", DefaultValue = "9000", IsRequired = true)]
        public int HttpPort
        {
            get
            {
                return (int)this["httpPort"];
            }
            set
            {
                this["httpPort"] = value;
            }
        }

        /// <summary>
        /// Enum-typed attribute parsed into PoolingMode, defaulting to Process.
        /// </summary>
        [ConfigurationProperty("poolingMode", DefaultValue = PoolingMode.Process, IsRequired = true)]
        public PoolingMode PoolingMode
        {
            get
            {
                return (PoolingMode)this["poolingMode"];
            }
            set
            {
                this["poolingMode"] = value;
            }
        }

        [ConfigurationProperty("serviceconfigurationAddress", DefaultValue = "", IsRequired = true)]
        public string ConfigurationServiceAddress
        {
            get
            {
                return (string)this["serviceconfigurationAddress"];
            }
            set
            {
                this["serviceconfigurationAddress"] = value;
            }
        }

        [ConfigurationProperty("workerProcessPath", DefaultValue = "", IsRequired = true)]
        public string WorkerProcessPath
        {
            get
            {
                return (string)this["workerProcessPath"];
            }
            set
            {
                this["workerProcessPath"] = value;
            }
        }

        /// <summary>
        /// Required boolean with the string default "true", converted to bool.
        /// </summary>
        [ConfigurationProperty("hostAllServices", DefaultValue = "true", IsRequired = true)]
        public bool HostAllServices
        {
            get
            {
                return (bool)this["hostAllServices"];
            }
            set
            {
                this["hostAllServices"] = value;
            }
        }

        [ConfigurationProperty("defaultAssemblyName", DefaultValue = "", IsRequired = true)]
        public string DefaultAssemblyName
        {
            get
            {
                return (string)this["defaultAssemblyName"];
            }
            set
            {
                this["defaultAssemblyName"] = value;
            }
        }

        /// <summary>
        /// The default collection of each router element, so add, clear and remove entries appear
        /// directly inside the router element.
        /// </summary>
        [ConfigurationProperty("services", IsDefaultCollection = true, IsRequired = false)]
        [ConfigurationCollection(typeof(ServicePoolConfigurationCollection),
            AddItemName = "add",
            ClearItemsName = "clear",
            RemoveItemName = "remove")]
        public ServicePoolConfigurationCollection Services
        {
            get
            {
                ServicePoolConfigurationCollection collection = (ServicePoolConfigurationCollection)base["services"];
                return collection;
            }
        }

        /// <summary>
        /// Optional; the "0" string default is converted to int when the attribute is absent.
        /// </summary>
        [ConfigurationProperty("numberAlivePooledProcesses", DefaultValue = "0", IsRequired = false)]
        public int NumberAlivePooledProcesses
        {
            get
            {
                return (int)this["numberAlivePooledProcesses"];
            }
            set
            {
                this["numberAlivePooledProcesses"] = value;
            }
        }

    }

    /// <summary>
    /// Collection of router elements, keyed like the service collection by each element's hash
    /// code.
    /// </summary>
    public class ServicePoolRouterConfigurationElementCollecction : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ServicePoolRouterConfigurationElement();
        }

        protected override Object GetElementKey(ConfigurationElement element)
        {
            // The key comes from GetHashCode, not from any router attribute.
            return element.GetHashCode();
        }

        public ServicePoolRouterConfigurationElement this[int index]
        {
            get
            {
                return (ServicePoolRouterConfigurationElement)BaseGet(index);
            }
            set
            {
                // Replacing keeps the position: the element at that index is removed, and the new
                // one is inserted there.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }

        public new ServicePoolRouterConfigurationElement this[string configSection]
        {
            get
            {
                // Passes the string straight to BaseGet as the key.
                return (ServicePoolRouterConfigurationElement)BaseGet(configSection);
            }
        }

        public int IndexOf(ServicePoolRouterConfigurationElement config)
        {
            return BaseIndexOf(config);
        }

        public void Add(ServicePoolRouterConfigurationElement config)
        {
            BaseAdd(config);
        }
        protected override void BaseAdd(ConfigurationElement element)
        {
            // A duplicate key does not throw because throwIfExists is false.
            BaseAdd(element, false);
        }

        public void Remove(ServicePoolRouterConfigurationElement config)
        {
            // Removes only when BaseIndexOf finds the element, using the key recomputed from it.
            if (BaseIndexOf(config) >= 0)
            {
                BaseRemove(GetElementKey(config));
            }
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public void Remove(string name)
        {
            BaseRemove(name);
        }

        public void Clear()
        {
            BaseClear();
        }
    }

    /// <summary>
    /// Holds the same service-hosting settings as a router but without addresses, ports or pooling
    /// mode: a hostAllServices flag, a default assembly name and a default service collection.
    /// </summary>
    public class ServicePoolWorkerConfigurationElement : ConfigurationElement
    {
        [ConfigurationProperty("hostAllServices", DefaultValue = "true", IsRequired = true)]
        public bool HostAllServices
        {
            get
            {
                return (bool)this["hostAllServices"];
            }
            set
            {
                this["hostAllServices"] = value;
            }
        }

        [ConfigurationProperty("defaultAssemblyName", DefaultValue = "", IsRequired = true)]
        public string DefaultAssemblyName
        {
            get
            {
                return (string)this["defaultAssemblyName"];
            }
            set
            {
                this["defaultAssemblyName"] = value;
            }
        }

        /// <summary>
        /// As the default collection, the add, clear and remove entries sit directly inside the
        /// worker element.
        /// </summary>
        [ConfigurationProperty("services", IsDefaultCollection = true, IsRequired = false)]
        [ConfigurationCollection(typeof(ServicePoolConfigurationCollection),
            AddItemName = "add",
            ClearItemsName = "clear",
            RemoveItemName = "remove")]
        public ServicePoolConfigurationCollection Services
        {
            get
            {
                ServicePoolConfigurationCollection collection = (ServicePoolConfigurationCollection)base["services"];
                return collection;
            }
        }
    }
}
