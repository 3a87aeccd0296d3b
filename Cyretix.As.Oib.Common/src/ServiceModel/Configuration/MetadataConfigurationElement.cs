using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>  
    ///     gets settings defined for metadata in configuration file
    /// </summary>  
    public class MetadataConfigurationElement : ConfigurationElement
    {
        /// <summary>  
        ///     Gets and Sets the service class name.  
        /// </summary>  
        [ConfigurationProperty("serviceClassName", DefaultValue = "", IsRequired = true)]
        public string ServiceClass
        {
            // Defaults to an empty string when the attribute is absent, despite being marked
            // required.
            get { return (string) this["serviceClassName"]; }
            set { this["serviceClassName"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the service assembly name.  
        /// </summary>  
        [ConfigurationProperty("serviceAssemblyName", DefaultValue = "", IsRequired = true)]
        public string Assembly
        {
            // Empty when absent.
            get { return (string) this["serviceAssemblyName"]; }
            set { this["serviceAssemblyName"] = value; }
        }
    }
}
