using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>  
    ///     Exposes properties for a routing service pool configuration.  
    /// </summary>  
    public class ServicePoolRouterConfigurationElement : ConfigurationElement
    {
        /// <summary>  
        ///     Gets and Sets the state whether the routing service is enabled or disabled.  
        /// </summary>  
        [ConfigurationProperty("enabled", DefaultValue = "false", IsRequired = true)]
        public bool Enabled
        {
            // Defaults are given as strings and converted to the property type by the
            // configuration system.
            get { return (bool) this["enabled"]; }
            set { this["enabled"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the Routing service Host TCP address.
        /// </summary>  
        [ConfigurationProperty("hostTcpAddress", DefaultValue = "", IsRequired = true)]
        public string HostTcpAddress
        {
            get { return (string) this["hostTcpAddress"]; }
            set { this["hostTcpAddress"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the Routing service Tcp port.  
        /// </summary>  
        [ConfigurationProperty("tcpPort", DefaultValue = "9000", IsRequired = true)]
        public int TcpPort
        {
            // Both ports default to 9000 when absent.
            get { return (int) this["tcpPort"]; }
            set { this["tcpPort"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the routing store host httpAddress.  
        /// </summary>  
        [ConfigurationProperty("hostHttpAddress", DefaultValue = "", IsRequired = true)]
        public string HostHttpAddress
        {
            get { return (string) this["hostHttpAddress"]; }
            set { this["hostHttpAddress"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the routing store Http port.  
        /// </summary>  
        [ConfigurationProperty("httpPort", DefaultValue = "9000", IsRequired = true)]
        public int HttpPort
        {
            get { return (int) this["httpPort"]; }
            set { this["httpPort"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the Pooling mode out-of-process and in-process  
        /// </summary>  
        [ConfigurationProperty("poolingMode", DefaultValue = PoolingMode.Process, IsRequired = true)]
        public PoolingMode PoolingMode
        {
            get { return (PoolingMode) this["poolingMode"]; }
            set { this["poolingMode"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the RC config service address.  
        /// </summary>  
        [ConfigurationProperty("serviceconfigurationAddress", DefaultValue = "", IsRequired = true)]
        public string ConfigurationServiceAddress
        {
            get { return (string) this["serviceconfigurationAddress"]; }
            set { this["serviceconfigurationAddress"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the path of worker process file name.  
        /// </summary>  
        [ConfigurationProperty("workerProcessPath", DefaultValue = "", IsRequired = true)]
        public string WorkerProcessPath
        {
            get { return (string) this["workerProcessPath"]; }
            set { this["workerProcessPath"] = value; }
        }

        /// <summary>  
        ///     Gets and  Sets the state whether all services to hosted or not.  
        /// </summary>  
        [ConfigurationProperty("hostAllServices", DefaultValue = "true", IsRequired = true)]
        public bool HostAllServices
        {
            get { return (bool) this["hostAllServices"]; }
            set { this["hostAllServices"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the default assembly name if service assembly name is not defined.  
        /// </summary>  
        [ConfigurationProperty("defaultAssemblyName", DefaultValue = "", IsRequired = true)]
        public string DefaultAssemblyName
        {
            get { return (string) this["defaultAssemblyName"]; }
            set { this["defaultAssemblyName"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the services.  
        /// </summary>  
        [ConfigurationProperty("services", IsDefaultCollection = true, IsRequired = false)]
        [ConfigurationCollection(typeof(ServicePoolConfigurationCollection), AddItemName = "add",
            ClearItemsName = "clear", RemoveItemName = "remove")]
        public ServicePoolConfigurationCollection Services
        {
            get { return (ServicePoolConfigurationCollection) this["services"]; }
        }

        /// <summary>
        ///     Gets and Sets the equal or less than one as manager will manage the worker processes.
        ///     Will be set to zero Is unlimited else as service manager will manage the worker processes.
        /// </summary>  
        [ConfigurationProperty("numberAlivePooledProcesses", DefaultValue = "0", IsRequired = false)]
        public int NumberAlivePooledProcesses
        {
            // Defaults to 0; read the summary above for how values of zero, one and above are
            // meant to be treated.
            get { return (int) this["numberAlivePooledProcesses"]; }
            set { this["numberAlivePooledProcesses"] = value; }
        }
    }
}
