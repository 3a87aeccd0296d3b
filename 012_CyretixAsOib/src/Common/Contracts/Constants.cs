namespace Cyretix.As.Oib.Common.Contracts
{
    /// <summary>
    ///     Holds often used contractual and namespace constants
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Namespace for all data contracts in OIB
        /// </summary>
        public const string NamespaceUriData = "http://www.placement-bus.example/OIB/2008/05/Common/Contracts/Data";

        /// <summary>
        /// Namespace for all service contracts in OIB
        /// </summary>
        public const string NamespaceUriService = "http://www.placement-bus.example/OIB/2008/05/Common/Contracts/Service";

        /// <summary>
        /// Namespace for all message contracts in OIB
        /// </summary>
        public const string NamespaceUriMessage = "http://www.placement-bus.example/OIB/2008/05/Common/Contracts/Message";

        /// <summary>
        ///     Name of the ClientId Soap header
        /// </summary>
        public const string ClientIdHeaderName = "ClientId";

        /// <summary>
        ///     Namespace of the ClientIdHeader there is a typed soap header available with the specified element name
        /// </summary>
        public const string ClientIdHeaderNamespace = "http://www.placement-bus.example/OIB/2008/05/Common/ClientIdHeader";

        /// <summary>
        ///     SOAP header for client status callback
        /// </summary>
        public const string ClientStatusHeaderName = "ClientStatusCallback";

        /// <summary>
        ///     Namespace for client status SOAP header
        /// </summary>
        public const string ClientStatusHeaderNamespace = "http://www.placement-bus.example/OIB/2008/10/Common/ClientStatusHeader";

        /// <summary>
        ///     SOAP header for client process info
        /// </summary>
        public const string ClientProcessInfoHeaderName = "ClientProcessInfo";

        /// <summary>
        ///     SOAP header for client process info
        /// </summary>
        public const string ClientProcessInfoHeaderName2 = "ClientProcessInfo2";

        /// <summary>
        ///     Namespace for client process info SOAP header
        /// </summary>
        public const string ClientProcessInfoHeaderNamespace = "http://www.placement-bus.example/OIB/2008/05/Common/ClientProcessInfoHeader";

        /// <summary>
        ///     SOAP header indicating the platform a client is running on
        /// </summary>
        public const string WellKnownAppHeaderName = "WellKnownApplication";

        /// <summary>
        ///     Namespace for <see cref="WellKnownAppHeaderName" /> SOAP header
        /// </summary>
        public const string WellKnownAppHeaderNamespace = "http://www.placement-bus.example/OIB/2009/02/Common/WellKnownApplicationHeader";

        /// <summary>
        ///     SOAP header for an assembly information of the proxy DLL
        /// </summary>
        public const string ProxyAssemblyVersionHeaderName = "ProxyAssemblyVersion";

        /// <summary>
        ///     Namespace for <see cref="ProxyAssemblyVersionHeaderName" /> SOAP header
        /// </summary>
        public const string ProxyAssemblyVersionHeaderNamespace = "http://www.placement-bus.example/OIB/2009/02/Common/ProxyAssemblyVersionHeader";

        /// <summary>
        ///     SOAP header for the contract version of the OIB interface
        /// </summary>
        public const string ContractsVersionHeaderName = "ContractsVersion";

        /// <summary>
        ///     Namespace for <see cref="ContractsVersionHeaderName" /> SOAP header
        /// </summary>
        public const string ContractsVersionHeaderNamespace = "http://www.placement-bus.example/OIB/2009/02/Common/ContractsVersionHeader";

        /// <summary>
        ///     SOAP header for the subscription reference of the OIB eventing service
        /// </summary>
        public const string SubscriptionHeaderName = "SubscriptionReference";

        /// <summary>
        /// Namespace for <see cref="SubscriptionHeaderName"/> SOAP Header
        /// </summary>
        public const string SubscriptionHeaderNamespace = "http://www.placement-bus.example/OIB/2009/06/Monitoring/Contracts/Message";

        /// <summary>
        ///     SOAP header for the message id of the OIB eventing service
        /// </summary>
        public const string MessageOIDHeaderName = "MessageOID";

        /// <summary>
        ///     Namespace for <see cref="MessageOIDHeaderName" /> SOAP Header
        /// </summary>
        public const string MessageOIDHeaderNamespace = "http://www.placement-bus.example/OIB/2008/05/WS/Eventing/Contracts/Message";
    }
}
