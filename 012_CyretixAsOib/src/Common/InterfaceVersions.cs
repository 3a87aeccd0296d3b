/*
 * Keeps one version string for each OIB interface, callback, events, proxy and common assembly as
 * public constants, so a version is changed in a single place. Every value is currently "1.6", and
 * each entry can be changed on its own without touching the others. Because these are const
 * fields, each compiled caller holds its own copy of the value. A change here only reaches
 * assemblies that are rebuilt against this one.
 */
namespace Cyretix.As.Oib.Common
{
    /// <summary>
    ///     Holds a set of versions for the related OIB interface assemblies
    ///     if we need to change the version of one specific interface, do it here
    /// </summary>
    public static class InterfaceVersions
    {
        /// <summary>
        /// Service interface entries come first; raising one of them leaves the matching callback,
        /// events and proxy entries unchanged.
        /// </summary>
        public const string ConfigurationManagerServiceVersion = "1.6";
        public const string ServiceLocatorServiceVersion = "1.6";
        public const string EventingServiceVersion = "1.6";

        public const string CentralSettingsServiceVersion = "1.6";

        /// <summary>
        /// Specifies the version of the DisplayService interface .net assembly
        /// </summary>
        public const string DisplayServiceVersion = "1.6";
        /// <summary>
        /// The dispatcher and viewer entries are separate from DisplayServiceVersion, so the
        /// display interfaces can be versioned independently.
        /// </summary>
        public const string DisplayServiceDispatcherVersion = "1.6";
        public const string DisplayServiceViewerCallbackVersion = "1.6";
        public const string DisplayServiceViewerVersion = "1.6";

        public const string FactoryCalendarServiceVersion = "1.6";
        public const string HealthCheckServiceVersion = "1.6";
        public const string HealthCheckClientVersion = "1.6";
        public const string UserManagerServiceVersion = "1.6";

        public const string SetupCenterAdapterServiceVersion = "1.6";
        public const string MonitoringAdapterServiceVersion = "1.6";
        public const string MaintenanceDataInterfaceVersion = "1.6";
        public const string OperatorAssistInterfaceVersion = "1.6";

        public const string MonitoringServiceVersion = "1.6";
        public const string MonitoringServiceCallbackVersion = "1.6";
        public const string SPIAdapterServiceVersion = "1.6";
        public const string LineControlAdapterServiceVersion = "1.6";
        public const string OptimizerAdapterServiceVersion = "1.6";
        /// <summary>
        /// Callback versions are separate constants from their service versions, so a service and
        /// its callback can diverge by editing a single line.
        /// </summary>
        public const string ConfigurationManagerCallbackVersion = "1.6";
        public const string ServiceLocatorCallbackVersion = "1.6";

        /// <summary>
        /// Specifies the version of the DisplayService Callback interface .net assembly
        /// </summary>
        public const string DisplayServiceCallbackVersion = "1.6";
        public const string SPIAdapterCallbackVersion = "1.6";
        public const string OptimizerAdapterCallbackVersion = "1.6";

        /// <summary>
        /// Events entries sit apart from the service and callback entries of the same area. For
        /// example, MonitoringEventsVersion, MonitoringServiceVersion and
        /// MonitoringServiceCallbackVersion are three values that happen to match.
        /// </summary>
        public const string FactoryCalendarEventsVersion = "1.6";
        public const string SetupCenterEventsVersion = "1.6";
        public const string MonitoringEventsVersion = "1.6";
        public const string LineControlEventsVersion = "1.6";
        public const string MaintenanceDataEventsVersion = "1.6";
        public const string OperatorAssistEventsVersion = "1.6";
        public const string MaterialManagerEventsVersion = "1.6";
        public const string TraceabilityEventsVersion = "1.6";
        public const string ProcessDataEventsVersion = "1.6";
        public const string ConfigurationManagerEventsVersion = "1.6";
        public const string BoardGateKeeperCallbackVersion = "1.6";
        public const string ReorderInterfaceCallbackVersion = "1.6";
        public const string TraceabilityCallbackVersion = "1.6";
        public const string SetupCenterExternalControlCallbackVersion = "1.6";
        public const string SetupCenterZenverixExternalControlCallbackVersion = "1.6";
        public const string SetupCenterFeederExternalControlCallbackVersion = "1.6";
        public const string BoardGateKeeperInterfaceVersion = "1.6";

        /// <summary>
        /// Proxy versions are independent of the matching service versions;
        /// ConfigurationManagerProxyVersion and ConfigurationManagerServiceVersion are both "1.6"
        /// today, but either can change alone.
        /// </summary>
        public const string ConfigurationManagerProxyVersion = "1.6";

        public const string DisplayServiceProxyVersion = "1.6";
        public const string CentralSettingsProxyVersion = "1.6";
        public const string HealthCheckProxyVersion = "1.6";
        public const string UserManagerProxyVersion = "1.6";

        /// <summary>
        /// CommonVersion and CommonProxyVersion are separate values even though both are currently
        /// "1.6".
        /// </summary>
        public const string CommonVersion = "1.6";
        public const string CommonProxyVersion = "1.6";

        public const string FactoryCalendarProxyVersion = "1.6";
        public const string MonitoringProxyVersion = "1.6";
        public const string SPIProxyVersion = "1.6";
        public const string LineControlProxyVersion = "1.6";
        public const string OptimizerProxyVersion = "1.6";
        public const string SetupCenterProxyVersion = "1.6";

        /// <summary>
        /// The values are plain strings with no format check here, so a malformed version still
        /// compiles without complaint.
        /// </summary>
        public const string WSDiscoveryVersion = "1.6";

        public const string CentralSettingsViewModelVersion = "1.6";
    }
}
