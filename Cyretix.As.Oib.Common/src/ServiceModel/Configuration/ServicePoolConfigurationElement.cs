using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>  
    ///     Configuration element to hold service class name, service contract name and service assembly name.  
    /// </summary>  
    public class ServicePoolConfigurationElement : ConfigurationElement
    {
        /// <summary>  
        ///     Gets and Sets the service class name.  
        /// </summary>  
        [ConfigurationProperty("serviceClassName", DefaultValue = "", IsRequired = true)]
        public string ServiceClass
        {
            // These three attributes default to empty strings when missing.
            get { return (string) this["serviceClassName"]; }
            set { this["serviceClassName"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the service contract name.  
        /// </summary>  
        [ConfigurationProperty("serviceContractName", DefaultValue = "", IsRequired = true)]
        public string Contract
        {
            get { return (string) this["serviceContractName"]; }
            set { this["serviceContractName"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the service assembly name.  
        /// </summary>  
        [ConfigurationProperty("serviceAssemblyName", DefaultValue = "", IsRequired = true)]
        public string Assembly
        {
            get { return (string) this["serviceAssemblyName"]; }
            set { this["serviceAssemblyName"] = value; }
        }
    }
}
