using Cyretix.As.Oib.Monitoring.Contracts.Data;

namespace Cyretix.As.Oib.Monitoring.Contracts
{
    /// <summary>
    /// Constants used in namespace Cyretix.As.Oib.Monitoring.Contracts
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Namespace for types describing monitoring data.
        /// </summary>
        public const string NamespaceUriData =
          "http://www.vendor.example/OIB/2009/06/Monitoring/Contracts/Data";

        /// <summary>
        /// Namespace for services that the monitoring service provides.
        /// </summary>
        public const string NamespaceUriService =
          "http://www.vendor.example/OIB/2009/06/Monitoring/Contracts/Service";

        /// <summary>
        /// Namespace for messages that the monitoring service uses.
        /// </summary>
        public const string NamespaceUriMessage =
          "http://www.vendor.example/OIB/2009/06/Monitoring/Contracts/Message";

        /// <summary>
        /// topic for creating new objects in the monitoring service.
        /// </summary>
        public const string ObjectCreatedTopic = "monitoring.objectcreated";

        /// <summary>
        /// topic for deleting objects in the monitoring service.
        /// </summary>
        public const string ObjectDeletedTopic = "monitoring.objectdeleted";

        /// <summary>
        /// default topic for the monitoring service.
        /// </summary>
        public const string DefaultTopic = "Siemens_Valvirio_OIB_Monitoring";

        /// <summary>
        /// default new topic for the monitoring service.
        /// </summary>
        public const string DefaultTopicNew = "Siemens_Valvirio_OIB_Monitoring_New";

        /// <summary>
        /// version number of the monitoring service.
        /// </summary>
        public const string InterfaceVersion = "11.0.0.0";
    }
}
