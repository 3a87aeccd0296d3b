namespace Cyretix.As.Oib.Common
{
    /// <summary>
    /// Component Interface Versions
    /// </summary>
    public static class InterfaceVersions
    {
        #region Services
        /// <summary>
        /// ConfigurationManager Service Version
        /// </summary>
        public const string ConfigurationManagerServiceVersion = "1.6";

        /// <summary>
        /// ServiceLocator Service Version
        /// </summary>
        public const string ServiceLocatorServiceVersion = "1.6";

        /// <summary>
        /// EventingService Version
        /// </summary>
        public const string EventingServiceVersion = "1.6";

        /// <summary>
        /// CentralSettings Service Version
        /// </summary>
        public const string CentralSettingsServiceVersion = "1.6";

        /// <summary>
        /// Display Service Version
        /// </summary>
        public const string DisplayServiceVersion = "1.6";

        /// <summary>
        /// Display service dispatcher version
        /// </summary>
        public const string DisplayServiceDispatcherVersion = "1.6";

        /// <summary>
        /// Display Viewer callback version
        /// </summary>
        public const string DisplayServiceViewerCallbackVersion = "1.6";

        /// <summary>
        /// Display Viewer version
        /// </summary>
        public const string DisplayServiceViewerVersion = "1.6";

        /// <summary>
        /// Factory Calendar Service Version
        /// </summary>
        public const string FactoryCalendarServiceVersion = "1.6";

        /// <summary>
        /// Health Checkt Service Version
        /// </summary>
        public const string HealthCheckServiceVersion = "1.6";

        /// <summary>
        /// Health Check Version
        /// </summary>
        public const string HealthCheckClientVersion = "1.6";

        /// <summary>
        /// User Manager version
        /// </summary>
        public const string UserManagerServiceVersion = "1.6";

        /// <summary>
        /// SetupCenterAdapter Service Version
        /// </summary>
        public const string SetupCenterAdapterServiceVersion = "1.6";

        /// <summary>
        /// MonitoringAdapter Service Version
        /// </summary>
        public const string MonitoringAdapterServiceVersion = "1.6";

        /// <summary>
        /// MaintenanceData Service Version
        /// </summary>
        public const string MaintenanceDataInterfaceVersion = "1.6";

        /// <summary>
        /// OperatorAssist Service Version
        /// </summary>
        public const string OperatorAssistInterfaceVersion = "1.6";

        /// <summary>
        /// MonitoringService Version
        /// </summary>
        public const string MonitoringServiceVersion = "1.6";

        /// <summary>
        /// Monitoring Service callback version
        /// </summary>
        public const string MonitoringServiceCallbackVersion = "1.6";
        /// <summary>
        /// SPIAdapter SetupCenter Version
        /// </summary>
        public const string SPIAdapterServiceVersion = "1.6";

        /// <summary>
        /// LineControl Adapter Version
        /// </summary>
        public const string LineControlAdapterServiceVersion = "1.6";

        /// <summary>
        /// OptimizerAdapter SetupCenter Version
        /// </summary>
        public const string OptimizerAdapterServiceVersion = "1.6";
        #endregion

        #region Callbacks
        /// <summary>
        /// ConfigurationManager CallbackVersion
        /// </summary>
        public const string ConfigurationManagerCallbackVersion = "1.6";

        /// <summary>
        /// ServiceLocator Service CallbackVersion
        /// </summary>
        public const string ServiceLocatorCallbackVersion = "1.6";

        /// <summary>
        /// Display Service Callback Version
        /// </summary>
        public const string DisplayServiceCallbackVersion = "1.6";

        /// <summary>
        /// SPI Adapter service callback version
        /// </summary>
        public const string SPIAdapterCallbackVersion = "1.6";

        /// <summary>
        /// Optimizer Adapter service callback version
        /// </summary>
        public const string OptimizerAdapterCallbackVersion = "1.6";
        #endregion

        #region Events
        /// <summary>
        /// FactoryCalendar Event Version
        /// </summary>
        public const string FactoryCalendarEventsVersion = "1.6";

        /// <summary>
        /// SetupCenter Event Version
        /// </summary>
        public const string SetupCenterEventsVersion = "1.6";

        /// <summary>
        /// Monitoring Event Version
        /// </summary>
        public const string MonitoringEventsVersion = "1.6";

        /// <summary>
        /// LineControl Event Version
        /// </summary>
        public const string LineControlEventsVersion = "1.6";

        /// <summary>
        /// MaintenanceData Events Version
        /// </summary>
        public const string MaintenanceDataEventsVersion = "1.6";

        /// <summary>
        /// OperatorAssist Event Version
        /// </summary>
        public const string OperatorAssistEventsVersion = "1.6";

        /// <summary>
        /// Material Manager Kit Event Version
        /// </summary>
        public const string MaterialManagerEventsVersion = "1.6";

        /// <summary>
        /// Winner Traceability Event Version        
        /// </summary>
        public const string TraceabilityEventsVersion = "1.6";

        /// <summary>
        /// Process Data Event Version
        /// </summary>
        public const string ProcessDataEventsVersion = "1.6";

        /// <summary>
        /// Configuration Manager Events Version
        /// </summary>
        public const string ConfigurationManagerEventsVersion = "1.6";
        #endregion

        #region BoardGateKeeper
        /// <summary>
        /// BoardGateKeeper CallbackVersion
        /// </summary>
        public const string BoardGateKeeperCallbackVersion = "1.6";
        /// <summary>
        /// Reorder Interface CallbackVersion
        /// </summary>
        public const string ReorderInterfaceCallbackVersion = "1.6";

        /// <summary>
        /// Winner Traceability CallbackVersion
        /// </summary>
        public const string TraceabilityCallbackVersion = "1.6";

        /// <summary>
        /// SetupCenterExternalControl Callback Version
        /// </summary>
        public const string SetupCenterExternalControlCallbackVersion = "1.6";

        /// <summary>
        /// SetupCenterZenverixExternalControl Callback Version
        /// </summary>
        public const string SetupCenterZenverixExternalControlCallbackVersion = "1.6";

        /// <summary>
        /// SetupCenterFeederExternalControl Callback Version
        /// </summary>
        public const string SetupCenterFeederExternalControlCallbackVersion = "1.6";

        /// <summary>
        /// SetupCenterWaferMapExternalControl Callback Version
        /// </summary>
        public const string SetupCenterWaferMapExternalControlCallbackVersion = "1.6";

        /// <summary>
        /// BoardGateKeeper Version
        /// </summary>
        public const string BoardGateKeeperInterfaceVersion = "1.6";
        #endregion

        #region Proxies
        /// <summary>
        /// Configuration Manager proxy version
        /// </summary>
        public const string ConfigurationManagerProxyVersion = "1.6";

        /// <summary>
        /// Display service proxy version
        /// </summary>
        public const string DisplayServiceProxyVersion = "1.6";

        /// <summary>
        /// CentralSettings proxy version
        /// </summary>
        public const string CentralSettingsProxyVersion = "1.6";

        /// <summary>
        /// HealthCheck proxy version
        /// </summary>
        public const string HealthCheckProxyVersion = "1.6";

        /// <summary>
        /// UserManager proxy version
        /// </summary>
        public const string UserManagerProxyVersion = "1.6";

        /// <summary>
        /// Common version
        /// </summary>
        public const string CommonVersion = "1.6";

        /// <summary>
        /// Common proxy version
        /// </summary>
        public const string CommonProxyVersion = "1.6";

        /// <summary>
        /// Factory Calendar proxy version
        /// </summary>
        public const string FactoryCalendarProxyVersion = "1.6";

        /// <summary>
        /// Monitoring proxy version
        /// </summary>
        public const string MonitoringProxyVersion = "1.6";

        /// <summary>
        /// SPI proxy version
        /// </summary>
        public const string SPIProxyVersion = "1.6";

        /// <summary>
        /// Line Control proxy version
        /// </summary>
        public const string LineControlProxyVersion = "1.6";

        /// <summary>
        /// Optimizer proxy version
        /// </summary>
        public const string OptimizerProxyVersion = "1.6";

        /// <summary>
        /// Setup Center proxy version
        /// </summary>
        public const string SetupCenterProxyVersion = "1.6";
        #endregion

        #region Thirdparties
        /// <summary>
        /// WSDiscovery version
        /// </summary>
        public const string WSDiscoveryVersion = "1.6";
        #endregion

        #region Applications
        /// <summary>
        /// Central Settings viewmodel version
        /// </summary>
        public const string CentralSettingsViewModelVersion = "1.6";
        #endregion
    }
}
