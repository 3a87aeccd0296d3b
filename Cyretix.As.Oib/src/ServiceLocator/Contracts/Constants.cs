using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.ServiceLocator.Contracts
{
    /// <summary>
    /// Common constants for the ServiceLocator Contracts
    /// </summary>
    public static class Constants
	{
        /// <summary>
        /// Namespace URI for the Data namespace
        /// </summary>
        public const string NamespaceUriData = "http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data";
        
        /// <summary>
        /// Namespace URI for the Service namespace
        /// </summary>
        public const string NamespaceUriService = "http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Service";
        
        /// <summary>
        /// Namespace URI for the Message namespace
        /// </summary>
        public const string NamespaceUriMessage = "http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Message";

    }
}
