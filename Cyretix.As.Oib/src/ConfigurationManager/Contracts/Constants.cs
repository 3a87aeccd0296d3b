namespace Cyretix.As.Oib.ConfigurationManager.Contracts
{
    /// <summary>
    /// Contains namespaces of configuration manager contract.
    /// </summary>
    public static class Constants
    {
        #region Constants

        /// <summary>
        /// Namespace of the data classes. Is used for serialization.
        /// </summary>
        public const string NamespaceUriData = "http://www.oib-config.example/OIB/2008/05/ConfigurationManager/Contracts/Data";

        /// <summary>
        /// Namespace of the service/contract classes.
        /// </summary>
        public const string NamespaceUriService = "http://www.oib-config.example/OIB/2008/05/ConfigurationManager/Contracts/Service";

        /// <summary>
        /// Namespace of the message classes used for serialization.
        /// </summary>
        public const string NamespaceUriMessage = "http://www.oib-config.example/OIB/2008/05/ConfigurationManager/Contracts/Message";

        /// <summary>
        /// Defines constant for the object created topic defined by the manager.
        /// </summary>
        public const string ObjectCreatedTopic = "configurationmanager.objectcreated";

        /// <summary>
        /// Defines constant for the object deleted topic defined by the manager.
        /// </summary>
        public const string ObjectDeletedTopic = "configurationmanager.objectdeleted";

        #endregion
    }
}
