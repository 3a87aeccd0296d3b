using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.ServiceLocator.Contracts.Data
{
    /// <summary>
    /// Search filter for the service locator; each Check flag is true only when its value is set.
    /// </summary>
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/ServiceLocator/Contracts/Data")]
    public class ServiceMatchCriteria
    {
        #region Public Methods

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Only active criteria are listed; the last two fields always appear.
                sb.Append("ActiveCriteria: ***'");
                if (CheckServiceName)
                {
                    sb.Append("ServiceName: '");
                    sb.Append(ServiceName);
                    sb.Append("', ");

                }

                if (CheckServiceVersion)
                {
                    sb.Append("ServiceVersion: '");
                    sb.Append(ServiceVersion);
                    sb.Append("', ");
                }

                if (CheckEndpoint)
                {
                    sb.Append("Endpoint: '");
                    sb.Append(Endpoint);
                    sb.Append("', ");
                    sb.Append("SearchForEndpointSubstring: '");
                    sb.Append(SearchForEndpointSubstring);
                    sb.Append("', ");
                }

                if (CheckHealthCheckEndpoint)
                {
                    sb.Append("HealthCheckEndpoint: '");
                    sb.Append(HealthCheckEndpoint);
                    sb.Append("', ");
                    sb.Append("SearchForHealthCheckEndpointSubstring: '");
                    sb.Append(SearchForHealthCheckEndpointSubstring);
                    sb.Append("', ");
                }
                
                if (CheckProduct)
                {
                    sb.Append("Product: '");
                    sb.Append(Product);
                    sb.Append("', ");
                }

                if (CheckGrouped)
                {
                    sb.Append("Grouped: '");
                    sb.Append(Grouped);
                    sb.Append("', ");
                }

                if (CheckCustomProperties)
                {
                    sb.Append("CustomProperties: ");
                    foreach (var item in CustomProperties)
                    {
                        sb.Append("(" + item.Key + "," + item.Value + ")");
                    }
                    sb.Append(", ");
                }

                if (CheckSIPLACEProOID)
                {
                    sb.Append("CheckSIPLACEProOID: '");
                    if (SIPLACEProOID_Long != 0L)
                    {
                        sb.Append("(" + SIPLACEProOID_Long.ToString() + "," + SIPLACEProDBId + ")");
                    }

                    sb.Append("', ");
                }

                if (CheckSIPLACEProPath)
                {
                    sb.Append("CheckSIPLACEProPath: '");
                    sb.Append("(" + SIPLACEProObjectType + "," + SIPLACEProPath + "," + SIPLACEProDBId + "), ");
                }

                sb.Append("DoNotReturnDefaultServices: '");
                sb.Append(DoNotReturnDefaultServices);
                sb.Append("', ConfigurationToStartWithSearching: '");
                sb.Append(ConfigurationToStartWithSearching);
                sb.Append("' ***");
            }
            catch
            {
            }

            return sb.ToString();
        }
        #endregion

        #region Public CheckForProperties
        /// <summary>
        /// Required OIB property
        /// </summary>
        [DataMember]
        public string ServiceName { get; set; }
        /// <summary>
        /// Computed from ServiceName; the empty setter only lets the property be assigned from
        /// outside and stores nothing.
        /// </summary>
        public bool CheckServiceName
        {
            get
            {
                return !string.IsNullOrEmpty(ServiceName);
            }
            set { }
        }

        [DataMember]
        public string ServiceVersion { get; set; }

        public bool CheckServiceVersion
        {
            get
            {
                return !string.IsNullOrEmpty(ServiceVersion);
            }
            set { }
        }

        /// <summary>
        /// Optional OIB properties
        /// </summary>
        [DataMember]
        public string Product { get; set; }

        public bool CheckProduct
        {
            get
            {
                return (string.IsNullOrEmpty(Product) == false);
            }
            set { }
        }

        [DataMember]
        public bool Grouped { get; set; }

        /// <summary>
        /// Unlike the other flags this one is stored and serialized, so Grouped is matched only
        /// when it is set explicitly.
        /// </summary>
        [DataMember(Order = 5)]
        public bool CheckGrouped { get; set; }


        /// <summary>
        /// Endpoint of a service
        /// </summary>
        [DataMember]
        public string Endpoint { get; set; }

        public bool CheckEndpoint
        {
            get
            {
                return (string.IsNullOrEmpty(Endpoint) == false);
            }
            set { }
        }

        /// <summary>
        /// Optional OIB Property. Using this property will return all services connected to a specified SiplacePro object.
        /// </summary>
        [DataMember(Order = 2)]
        public string SIPLACEProPath { get; set; }

        /// <summary>
        /// Active only when both the path and the object type are non-empty.
        /// </summary>
        public bool CheckSIPLACEProPath
        {
            get
            {
                return (string.IsNullOrEmpty(SIPLACEProPath) == false) && (string.IsNullOrEmpty(SIPLACEProObjectType) == false);
            }
            set { }
        }

        [DataMember(Order = 2)]
        public string SIPLACEProObjectType { get; set; }

        /// <summary>
        /// Narrowing view of the long OID; values outside int range are truncated on read. The
        /// setter writes the field directly and skips the write-once guard.
        /// </summary>
        [DataMember(Order = 2)]
        [Obsolete("Please use SIPLACEProOID_Long instead")]
        public int SIPLACEProOID
        {
            get
            {
                return (int)_sIPLACEProOID;
            }
            set
            {
                _sIPLACEProOID = value;
            }
        }

        long _sIPLACEProOID;

        /// <summary>
        /// Zero or negative OIDs disable this criterion.
        /// </summary>
        public bool CheckSIPLACEProOID
        {
            get
            {
                return (SIPLACEProOID_Long > 0);
            }
            set { }
        }

        /// <summary>
        /// Custom properties to use for search
        /// </summary>
        [DataMember(Order = 2)]
        public Dictionary<string, string> CustomProperties { get; set; }

        public bool CheckCustomProperties
        {
            get
            {
                return (null != CustomProperties) && (CustomProperties.Count > 0);
            }
            set { }
        }

        #endregion

        #region OIB specific DataMembers
        /// <summary>
        /// Indicates that OIB core services (e.g. Repository, LogManager, ...) shall not be part of the returned
        /// service list.
        /// </summary>
        [DataMember(Order = 3)]
        public bool DoNotReturnDefaultServices { get; set; }

        /// <summary>
        /// Indicates that the complete service configuration tree (all services running in the complete
        /// current configuration) shall be returned or just the core services plus the services of the configuration tree
        /// started with the Configuration with the given ID,
        /// 
        /// If 0 is specified, the complete service tree shall be returned, else the tree started with the configuration with this ID.
        /// </summary>
        [DataMember(Order = 4)]
        public int ConfigurationToStartWithSearching { get; set; }


        /// <summary>
        /// When searching/locating for services the SearchForSubstring property is used as flag to indicate
        /// substring search. When this flag is set to false the locator engine will do an exact string
        /// compare (equals) and when the flag is set to true the locator will use a subset compare
        /// (e.g. checks whether the parameter value is a substring of the stored attribute) 
        /// </summary>
        [DataMember(Order = 5)]
        public bool SearchForEndpointSubstring { get; set; }

        /// <summary>
        /// Optional OIB Property. Using this property will return all services connected to a specified SiplacePro object.
        /// </summary>
        [DataMember(Order = 6)]
        public long SIPLACEProOID_Long
        {
            get
            {
                return _sIPLACEProOID;
            }
            // Write-once: a value is taken only while the stored OID is 0 or equals the value's int
            // truncation (as written by SIPLACEProOID). For example, set 5 and then 7 keeps 5.
            set
            {
                if(_sIPLACEProOID == 0 || _sIPLACEProOID == (int)value)
                {
                    _sIPLACEProOID = value;
                }
                
            }
        }

        /// <summary>
        /// Defaults to empty so ToString never prints null for it.
        /// </summary>
        [DataMember(Order = 2)]
        public string SIPLACEProDBId { get; set; } = string.Empty;


        [DataMember(Order = 7)]
        public string HealthCheckEndpoint { get; set; }

        [DataMember(Order = 7)]
        public bool SearchForHealthCheckEndpointSubstring { get; set; }
        /// <summary>
        /// Same pattern as the other Check flags: derived from the value and ignored on set.
        /// </summary>
        public bool CheckHealthCheckEndpoint
        {
            get => !string.IsNullOrEmpty(HealthCheckEndpoint);
            set { }
        }
        #endregion

    }
}
