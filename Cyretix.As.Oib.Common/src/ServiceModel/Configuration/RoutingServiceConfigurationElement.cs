using System.Configuration;
using System.ServiceModel.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>  
    ///     Exposes properties for a routing service configuration  
    /// </summary>  
    public class RoutingServiceConfigurationElement : ConfigurationElement
    {
        /// <summary>  
        ///     Gets and Sets the description of Routing service.  
        /// </summary>  
        [ConfigurationProperty("description", DefaultValue = "", IsRequired = false)]
        public string Description
        {
            // Free text, empty when absent.
            get { return (string) this["description"]; }
            set { this["description"] = value; }
        }

        /// <summary>  
        ///     Gets and Sets the endpoint of a particular service.  
        /// </summary>  
        [ConfigurationProperty("endpoint", IsRequired = true)]
        public ServiceEndpointElement Endpoint
        {
            // A standard WCF endpoint element, so address, binding, bindingConfiguration and
            // contract follow WCF rules.
            get { return (ServiceEndpointElement) this["endpoint"]; }
            set { this["endpoint"] = value; }
        }
    }
}
