using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>  
    ///     Exposes properties for a service pool worker configuration.  
    /// </summary>  
    public class ServicePoolWorkerConfigurationElement : ConfigurationElement
    {
        /// <summary>  
        ///     Gets and Sets the state whether all services to hosted or not.  
        /// </summary>  
        [ConfigurationProperty("hostAllServices", DefaultValue = "true", IsRequired = true)]
        public bool HostAllServices
        {
            // Defaults to true when the attribute is missing.
            get { return (bool)this["hostAllServices"]; }
            set { this["hostAllServices"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the default assembly name if service assembly name is not defined.  
        /// </summary>  
        [ConfigurationProperty("defaultAssemblyName", DefaultValue = "", IsRequired = true)]
        public string DefaultAssemblyName
        {
            get { return (string)this["defaultAssemblyName"]; }
            set { this["defaultAssemblyName"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the services.  
        /// </summary>  
        [ConfigurationProperty("services", IsDefaultCollection = true, IsRequired = false)]
        [ConfigurationCollection(typeof(ServicePoolConfigurationCollection), AddItemName = "add", ClearItemsName = "clear", RemoveItemName = "remove")]
        public ServicePoolConfigurationCollection Services
        {
            // Same element type as a router's services list.
            get { return (ServicePoolConfigurationCollection)this["services"]; }
        }
    }

}
