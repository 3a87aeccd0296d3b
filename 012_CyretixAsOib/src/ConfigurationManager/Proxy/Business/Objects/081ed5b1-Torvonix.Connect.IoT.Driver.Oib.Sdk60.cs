using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects {
    /// <summary>
    ///     Criteria Object to filter which OIB Service to query
    /// </summary>
    public class ServiceMatchCriteria {
        /// <summary>
        /// Backing fields exist only so each setter can switch its matching Check flag on; reading
        /// a value does not tell whether its check is active.
        /// </summary>
        private string _serviceName;
        private string _serviceVersion;
        private string _product;
        private bool _grouped;
        private string _endpoint;
        private string _siplaceProPath;
        /// <summary>
        /// Shared by SIPLACEProOID and SIPLACEProOID_Long, so whichever was set last wins.
        /// </summary>
        private long _siplaceProOID;
        private string _healthCheckEndpoint;

        /// <summary>
        ///     ServiceName to filter, only used if CheckServiceName is true
        /// </summary>
        public string ServiceName {
            get { return _serviceName; }
            // Assigning any value, including null, switches the check on; to clear a criterion,
            // set CheckServiceName back to false after assigning.
            set {
                _serviceName = value;
                CheckServiceName = true;
            }
        }

        /// <summary>
        ///     Check Active for Service Name criteria
        /// </summary>
        public bool CheckServiceName { get; set; }

        /// <summary>
        ///     Service version to filter, only used if CheckServiceVersion is true
        /// </summary>
        public string ServiceVersion {
            get { return _serviceVersion; }
            set {
                _serviceVersion = value;
                CheckServiceVersion = true;
            }
        }

        /// <summary>
        ///     Check Active for Service version criteria
        /// </summary>
        public bool CheckServiceVersion { get; set; }

        /// <summary>
        ///     Product to filter, only used if CheckProduct is true
        /// </summary>
        public string Product {
            get { return _product; }
            set {
                _product = value;
                CheckProduct = true;
            }
        }

        /// <summary>
        ///     Check Active for Product criteria
        /// </summary>
        public bool CheckProduct { get; set; }

        /// <summary>
        ///     Search only in Grouped or in not Grouped services, only used if CheckGrouped is true
        /// </summary>
        public bool Grouped {
            get { return _grouped; }
            // Setting Grouped to false still switches the check on, so assigning false filters for
            // ungrouped services instead of leaving grouping unchecked.
            set {
                _grouped = value;
                CheckGrouped = true;
            }
        }

        /// <summary>
        ///     Check Active for Grouped criteria
        /// </summary>
        public bool CheckGrouped { get; set; }

        /// <summary>
        ///     Endpoint of Service
        /// </summary>
        public string Endpoint {
            get { return _endpoint; }
            set {
                _endpoint = value;
                CheckEndpoint = true;
            }
        }

        /// <summary>
        ///     Check Active for Endpoint criteria
        /// </summary>
        public bool CheckEndpoint { get; set; }

        /// <summary>
        ///     HealthCheckEndpoint of Service
        /// </summary>
        public string HealthCheckEndpoint {
            get { return _healthCheckEndpoint; }
            set {
                _healthCheckEndpoint = value;
                CheckHealthCheckEndpoint = true;
            }
        }

        /// <summary>
        ///     Check Active for HealthCheckEndpoint criteria
        /// </summary>
        public bool CheckHealthCheckEndpoint { get; set; }

        /// <summary>
        ///     SiplacePath to filter, only used if CheckSIPLACEProPath is true
        /// </summary>
        public string SIPLACEProPath {
            get { return _siplaceProPath; }
            set {
                _siplaceProPath = value;
                CheckSIPLACEProPath = true;
            }
        }

        /// <summary>
        ///     SiplaceProObjectType
        /// </summary>
        public string SIPLACEProObjectType { get; set; }

        /// <summary>
        ///     Check Active for SIPLACE Pro Path criteria
        /// </summary>
        public bool CheckSIPLACEProPath { get; set; }

        /// <summary>
        ///     SIPLACE Pro OID to filter, only used if CheckSIPLACEProOID is true
        /// </summary>
        [System.Obsolete("Please use SIPLACEProOID_Long instead", false)]
        public int SIPLACEProOID {
            // The cast keeps only the low 32 bits of the shared field, so a value set through
            // SIPLACEProOID_Long above int.MaxValue reads back wrong here; both setters write the
            // same field.
            get { return (int) _siplaceProOID; }
            set {
                // Widening from int to long is lossless, so a value set here reads back unchanged
                // through SIPLACEProOID_Long.
                _siplaceProOID = value;
                CheckSIPLACEProOID = true;
            }
        }

        /// <summary>
        ///     SIPLACE Pro OID to filter, only used if CheckSIPLACEProOID is true
        /// </summary>
        public long SIPLACEProOID_Long {
            get { return _siplaceProOID; }
            set {
                _siplaceProOID = value;
                CheckSIPLACEProOID = true;
            }
        }

        /// <summary>
        ///     SIPLACEProDBId to filter, only used if CheckSIPLACEProOID is true
        /// </summary>
        public string SIPLACEProDBId { get; set; }

        /// <summary>
        ///     Check Active for SIPLACE Pro OID criteria
        /// </summary>
        public bool CheckSIPLACEProOID { get; set; }

        /// <summary>
        ///     Possibility to define custom properties for search or save
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> CustomProperties { get; set; }

        /// <summary>
        ///     if set to true custom properties are checked
        /// </summary>
        public bool CheckCustomProperties { get; set; }

        /// <summary>
        ///     if true, only filtered services will be returned
        /// </summary>
        public bool DoNotReturnDefaultServices { get; set; }

        /// <summary>
        ///     Used to search for services in QA.
        /// </summary>
        public int ConfigurationToStartWithSearching { get; set; }

        /// <summary>
        ///     Search for Endpoint contains instead of equals
        /// </summary>
        public bool SearchForEndpointSubstring { get; set; }

        /// <summary>
        ///     Search for HealthCheckEndpoint contains instead of equals
        /// </summary>
        public bool SearchForHealthCheckEndpointSubstring { get; set; }

        /// <summary>
        /// Builds a log summary listing only the criteria whose check is on, followed by the four
        /// search options that are always included. A fresh instance yields "ActiveCriteria: "
        /// followed directly by the four options.
        /// </summary>
        public override string ToString() {
            var urlBuilder = new System.Text.StringBuilder();

            urlBuilder.Append("ActiveCriteria: ");

            if (CheckServiceName) {
                urlBuilder.AppendFormatSafe("ServiceName: {0}, ", ServiceName);
            }

            if (CheckServiceVersion) {
                urlBuilder.AppendFormatSafe("CheckServiceVersion: {0}, ", ServiceVersion);
            }

            if (CheckEndpoint) {
                urlBuilder.AppendFormatSafe("CheckEndpoint: {0}, ", Endpoint);
            }

            if (CheckHealthCheckEndpoint) {
                urlBuilder.AppendFormatSafe("CheckHealthCheckEndpoint: {0}, ", HealthCheckEndpoint);
            }

            if (CheckProduct) {
                urlBuilder.AppendFormatSafe("CheckProduct: {0}, ", Product);
            }

            if (CheckGrouped) {
                urlBuilder.AppendFormatSafe("CheckGrouped: {0}, ", Grouped);
            }

            if (CheckCustomProperties) {
                // CustomProperties is dereferenced here whenever CheckCustomProperties is true,
                // and setting the dictionary does not switch the check on, so both must be set
                // together. Unlike the other entries this one has no trailing separator.
                urlBuilder.AppendFormatSafe("CheckCustomProperties: {0}", CustomProperties.Log());
            }

            if (CheckSIPLACEProOID) {
                // Reads the field rather than a property so the full 64-bit OID is logged,
                // whichever setter was used.
                urlBuilder.AppendFormatSafe("CheckSIPLACEProOID: {0}, {1}, ", _siplaceProOID, SIPLACEProDBId);
            }

            if (CheckSIPLACEProPath) {
                urlBuilder.AppendFormatSafe("CheckSIPLACEProPath: {0}, {1}, {2}, ", SIPLACEProObjectType,
                    SIPLACEProPath, SIPLACEProDBId);
            }

            // These four entries are always written and have no separators, so they run together
            // in the output, e.g. "DoNotReturnDefaultServices:
            // FalseConfigurationToStartWithSearching: 0".
            urlBuilder.AppendFormatSafe("DoNotReturnDefaultServices: {0}", DoNotReturnDefaultServices);
            urlBuilder.AppendFormatSafe("ConfigurationToStartWithSearching: {0}", ConfigurationToStartWithSearching);
            urlBuilder.AppendFormatSafe("SearchForEndpointSubstring: {0}", SearchForEndpointSubstring);
            urlBuilder.AppendFormatSafe("SearchForHealthCheckEndpointSubstring: {0}",
                SearchForHealthCheckEndpointSubstring);
            return urlBuilder.ToString();
        }
    }
}
