namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    using System.Collections.Generic;

    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// Each criterion has a backing value and a Check flag. Assigning the value turns its flag on,
    /// and only the flags say which values take part in the search. Reading a value never turns its
    /// flag on.
    /// </summary>
    public class ServiceMatchCriteria
    {
        #region Private fields

        string _serviceName;
        string _serviceVersion;
        string _product;
        bool _grouped;
        string _endpoint;
        string _siplaceProPath;
        int _siplaceProOID;

        #endregion

        /// <summary>
        /// Service name of the registered service
        /// </summary>
        public string ServiceName
        {
            get
            {
                return _serviceName;
            }

            set
            {
                _serviceName = value;
                // Assigning null still turns the check on. Setters never clear a flag, so only
                // writing the Check property directly switches a criterion off.
                CheckServiceName = true;
            }
        }

        /// <summary>
        /// Whether the search should be done for this property
        /// </summary>
        public bool CheckServiceName { get; set; }

        /// <summary>
        /// Service version of the registered service
        /// </summary>
        public string ServiceVersion
        {
            get
            {
                return _serviceVersion;
            }

            set
            {
                _serviceVersion = value;
                CheckServiceVersion = true;
            }
        }

        /// <summary>
        /// Whether the search should be done for this property
        /// </summary>
        public bool CheckServiceVersion { get; set; }

        /// <summary>
        /// Product name of the registered service
        /// </summary>
        public string Product
        {
            get
            {
                return _product;
            }

            set
            {
                _product = value;
                CheckProduct = true;
            }
        }

        /// <summary>
        /// Whether the search should be done for this property
        /// </summary>
        public bool CheckProduct { get; set; }
        
        /// <summary>
        /// Whether or not the service is grouped
        /// </summary>
        public bool Grouped 
        {
            get
            {
                return _grouped;
            }

            set
            {
                // Assigning false still turns CheckGrouped on, so the search asks for ungrouped
                // services instead of ignoring grouping. Set CheckGrouped back to false afterwards
                // to drop the criterion.
                _grouped = value;
                CheckGrouped = true;
            }
        }

        /// <summary>
        /// Whether the search should be done for this property
        /// </summary>
        public bool CheckGrouped { get; set; }
        /// <summary>
        /// Endpoint of the registered service
        /// </summary>
        public string Endpoint
        {
            get
            {
                return _endpoint;
            }

            set
            {
                _endpoint = value;
                CheckEndpoint = true;
            }
        }

        /// <summary>
        /// Whether the search should be done for this property
        /// </summary>
        public bool CheckEndpoint { get; set; }

        /// <summary>
        /// SIPLACE Pro path of the registered service
        /// </summary>
        public string SIPLACEProPath
        {
            get
            {
                return _siplaceProPath;
            }

            set
            {
                _siplaceProPath = value;
                CheckSIPLACEProPath = true;
            }
        }

        /// <summary>
        /// This has no flag and setting it turns nothing on. ToString shows it only when
        /// CheckSIPLACEProPath is on.
        /// </summary>
        public string SIPLACEProObjectType { get; set; }

        /// <summary>
        /// Whether the search should be done for this property
        /// </summary>
        public bool CheckSIPLACEProPath { get; set; }


        /// <summary>
        /// SIPLACE Pro OID of the registered service
        /// </summary>
        public int SIPLACEProOID
        {
            get
            {
                return _siplaceProOID;
            }

            set
            {
                // Assigning 0 still turns CheckSIPLACEProOID on, so 0 is searched for as an OID
                // rather than meaning "no OID".
                _siplaceProOID = value;
                CheckSIPLACEProOID = true;
            }
        }

        /// <summary>
        /// This has no flag of its own. ToString shows it with both the OID and the path criterion.
        /// </summary>
        public string SIPLACEProDBId { get; set; }

        /// <summary>
        /// Whether the search should be done for this property
        /// </summary>
        public bool CheckSIPLACEProOID { get; set; }


        /// <summary>
        /// Custom properties of the registered service
        /// </summary>
        public Dictionary<string, string> CustomProperties { get; set; }

        /// <summary>
        /// Whether the search should be done for this property
        /// </summary>
        public bool CheckCustomProperties { get; set; }

        /// <summary>
        /// flag indicating if the search shall return any default services, if available.
        /// default value is false, so even if no match found, default services will still be returned.
        /// </summary>
        public bool DoNotReturnDefaultServices { get; set; }

        /// <summary>
        /// Flag to be set with ConfigRecordId, if search, etc should start
        /// lookup in the specidied configuration ID and go up in hierarchy
        /// path. 
        /// </summary>
        public int ConfigurationToStartWithSearching { get; set; }

        public bool SearchForEndpointSubstring { get; set; }

        /// <summary>
        /// Builds a log line from the active criteria only, in a fixed order that differs from the
        /// property order.
        /// </summary>
        public override string ToString()
        {
            var b = new System.Text.StringBuilder();
            b.Append("ActiveCriteria: ");
            if (CheckServiceName)
                b.AppendFormatSafe("ServiceName: {0}, ", ServiceName);
            if (CheckServiceVersion)
                b.AppendFormatSafe("CheckServiceVersion: {0}, ", ServiceVersion);
            if (CheckEndpoint)
                b.AppendFormatSafe("CheckEndpoint: {0}, ", Endpoint);
            if (CheckProduct)
                b.AppendFormatSafe("CheckProduct: {0}, ", Product);
            if (CheckGrouped)
                b.AppendFormatSafe("CheckGrouped: {0}, ", Grouped);
            // Unlike the other criteria, no setter turns this flag on. It must be set explicitly
            // alongside CustomProperties.
            if (CheckCustomProperties)
                b.AppendFormatSafe("CheckCustomProperties: {0}", CustomProperties.Log());
            if (CheckSIPLACEProOID)
                b.AppendFormatSafe("CheckSIPLACEProOID: {0}, {1}, ", SIPLACEProOID, SIPLACEProDBId);
            if (CheckSIPLACEProPath)
                b.AppendFormatSafe("CheckSIPLACEProPath: {0}, {1}, {2}, ", SIPLACEProObjectType, SIPLACEProPath, SIPLACEProDBId);

            // This is always appended last, whatever flags are on, so an empty criteria set still
            // gives a readable line.
            b.AppendFormatSafe("DoNotReturnDefaultServices: {0}", DoNotReturnDefaultServices);

            return b.ToString();
        }
    }
}
