using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Provides detailed information about services (name, product, description, id, metadata and configuration endpoints)
    /// </summary>
    [DataContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    [KnownType(typeof(Enterprise))]
    [KnownType(typeof(Site))]
    [KnownType(typeof(Area))]
    [KnownType(typeof(ProductionLine))]
    [KnownType(typeof(WorkCell))]
    [KnownType(typeof(StorageZone))]
    [KnownType(typeof(StorageUnit))]
    public class ServiceDescription : System.IEquatable<ServiceDescription>
    {
        #region Properties

        /// <summary>
        /// Gets or sets the name of the service (often a combination of CompanyName.Product.Type e.g. A.SMT.PrinterService)
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ServiceName { get; set; }

        /// <summary>
        /// Gets or sets the version of the service
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ServiceVersion { get; set; }

        /// <summary>
        /// Gets or sets the metadata endpoints (http for wsHttpBinding, webHttpBinding and net.tcp for netTcpBinding)
        /// </summary>
        [DataMember(IsRequired = true)]
        public List<System.Uri> MetadataEndpoints { get; set; } = new List<System.Uri>();

        /// <summary>
        /// Gets or sets the configurations handled by their corresponding service if it is a configurable service
        /// </summary>
        /// <remarks>
        /// This is just for compatibility with older clients. The object model will only support ONE configuration.
        /// </remarks>
        [DataMember(IsRequired = true)]
        [System.Obsolete("This list is just for compatibility with older clients. Please use Configuration instead. The object model will only support ONE configuration.", false)]    
        public List<Isa95Base> Configurations { get; set; } = new List<Isa95Base>();

        /// <summary>
        /// Gets or sets the product corresponding to the service (e.g. Valvirio/X (SMT), ERP, General)
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Product { get; set; }

        /// <summary>
        /// Gets or sets the version corresponding to the service description
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? Version { get; set; } = 0;

        /// <summary>
        /// Gets or sets the description of service (what it does)
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets whether the service should be grouped or not by Equipment Connector (e.g. SMT service WILL be grouped, General service will NOT be grouped)
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Grouped { get; set; }

        /// <summary>
        /// Gets or sets the ID of the service description (primary key of the table used by the ConfigurationManager). Null means not in database.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? ID { get; set; }

        /// <summary>
        /// Gets or sets the endpoint where the Equipment Connector (UI Client) reads the OIB property events
        /// </summary>
        [DataMember(Order = 1)]
        public string EquipmentConnectorEndpoint { get; set; }

        /// <summary>
        /// Gets or sets the configuration of the service
        /// </summary>
        [DataMember(Order = 2)]
        public Isa95Base Configuration { get; set; }

        /// <summary>
        /// Gets or sets the position in the factory model of the service (a workcell ID), that is more specific than the Configuration
        /// </summary>
        [DataMember(Order = 3)]
        public int FactoryElementId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the service is OIB internal and needs to be exposed to the clients (service description and endpoints)
        /// </summary>
        [DataMember(Order = 4)]
        public bool OIBInternalService { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the service is global (one instance for the whole factory)
        /// </summary>
        [DataMember(Order = 5)]
        public bool GlobalService { get; set; }

        /// <summary>
        /// Gets or sets the health check service endpoint of the service (null if the service is not compatible with health check at all. e.g. 3rd party service)
        /// </summary>
        [DataMember(Order = 6)]
        public string HealthCheckEndpoint { get; set; }

        /// <summary>
        /// Gets or sets the order index in a group of services (e.g. to check if a service is mandatory or optional to start SMT Equipment )
        /// </summary>
        [DataMember(Order = 7)]
        public int OrderIndex { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the health check values are to be deactivated for this service
        /// </summary>
        [DataMember(Order = 8)]
        public bool DeactivateHealthCheck { get; set; }
        #endregion Properties

        /// <summary>
        /// Provides a human readable output of the ServiceDescription.
        /// </summary>
        /// <returns>a human readable output of the ServiceDescription.</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe(" ServiceName: '{0}',", ServiceName);
                sb.AppendFormatSafe(" ServiceVersion: '{0}',", ServiceVersion);
                sb.AppendFormatSafe(" ID: '{0}',", ID);
                sb.AppendFormatSafe(" Configuration: '{0}',", Configuration);
                sb.AppendFormatSafe(" Product: '{0}',", Product);
                sb.AppendFormatSafe(" Description: '{0}',", Description);
                sb.AppendFormatSafe(" EquipmentConnectorEndpoint: '{0}',", EquipmentConnectorEndpoint);
                sb.AppendFormatSafe(" OIBInternalService: '{0}'", OIBInternalService);
                sb.AppendFormatSafe(" Grouped: '{0}'", Grouped);
                sb.AppendFormatSafe(" GlobalService: '{0}'", GlobalService);
                sb.AppendFormatSafe(" HealthCheckEndpoint: '{0}'", HealthCheckEndpoint);
                sb.AppendFormatSafe(" OrderIndex: '{0}'", OrderIndex);
                sb.AppendFormatSafe(" DeactivateHealthCheck: '{0}'", DeactivateHealthCheck);
                // Configurations is obsolete but still logged, so older clients that fill only
                // this list still show their content.
                sb.AppendFormatSafe(" MetadataEndpoints: '{0}'", MetadataEndpoints.Log());
                sb.AppendFormatSafe(" Configurations: '{0}'", Configurations.Log());
            }
            catch
            {
                // Ignore this exception by intention since this function is intended to never throw an exception.
            }

            return sb.ToString();
        }

        /// <summary>
        /// Checks if another object equals the ServiceDescription
        /// </summary>
        /// <param name="obj">
        /// Object that should be compared to the not-null ServiceDescription item
        /// </param>
        /// <returns>
        /// True if the object is a ServiceDescription and all properties are equal.
        /// False otherwise
        /// </returns>
        public override bool Equals(object obj)
        {
            var other = obj as ServiceDescription;
            // Any non-ServiceDescription, including null, is unequal. The typed overload does the
            // rest.
            if (other == null) return false;

            return Equals(other);
        }

        /// <summary>
        /// Gets a hash code unique for the ServiceDescription
        /// </summary>
        /// <returns>
        /// Hash code unique for the ServiceDescription
        /// </returns>
        public override int GetHashCode()
        {
            // This mixes the fields with a multiply-by-397 then XOR step. Only the fields that
            // Equals compares are used, so descriptions matching on them get the same hash
            // whatever their IDs or endpoint lists.
            var hash
                = ((((ServiceName?.GetHashCode() ?? 0) * 397 ^
                  (ServiceVersion?.GetHashCode() ?? 0)) * 397 ^
                  (Product?.GetHashCode() ?? 0)) * 397 ^
                  Grouped.GetHashCode());

            return hash;
        }

        /// <summary>
        /// Checks whether two Service Description objects are equal
        /// </summary>
        /// <param name="left">Left object of comparison</param>
        /// <param name="right">Right object of comparison</param>
        /// <returns>True if equal</returns>
        public static bool operator ==(ServiceDescription left, ServiceDescription right)
        {
            // This calls object.Equals(left, right). It handles null on either side and then goes
            // to the override, so "==" never throws on null.
            return Equals(left, right);
        }

        /// <summary>
        /// Checks whether two Service Description objects are unequal
        /// </summary>
        /// <param name="left">Left object of comparison</param>
        /// <param name="right">Right object of comparison</param>
        /// <returns>True if unequal</returns>
        public static bool operator !=(ServiceDescription left, ServiceDescription right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Checks whether two Service description objects are equal
        /// </summary>
        /// <param name="desc">Object of type ServiceDescription that will be compared with to this one.</param>
        /// <returns>True if equal. False otherwise.</returns>
        public bool Equals(ServiceDescription desc)
        {
            if (desc == null) return false;

            // Equal IDs decide equality right away, and this includes both being null.
            var idsAreEqual = desc.ID == this.ID;

            if (idsAreEqual)
            {
                return true;
            }

            // Despite the name, this is true when either side has no ID or has ID 0. Only then are
            // the fields compared. Two distinct non-zero IDs are never equal.
            var bothIdsAreNullOrZero =
                this.ID == null || this.ID == 0 ||
                desc.ID == null || desc.ID == 0;

            if (bothIdsAreNullOrZero)
            {
                // Description, Configuration and the endpoint fields are not compared here.
                if (ServiceName == desc.ServiceName && ServiceVersion == desc.ServiceVersion &&
                    Product == desc.Product && Grouped == desc.Grouped)
                {
                    // The lists are copied so that sorting leaves the caller's MetadataEndpoints
                    // order unchanged. A null list throws here.
                    var thisSrvSorted = new List<System.Uri>(this.MetadataEndpoints);
                    thisSrvSorted.Sort((a, b) => string.CompareOrdinal(a?.ToString(), b?.ToString()));

                    var descSrvSorted = new List<System.Uri>(desc.MetadataEndpoints);
                    descSrvSorted.Sort((a, b) => string.CompareOrdinal(a?.ToString(), b?.ToString()));

                    // Assume metadata endpoints are equal if both have at least one endpoint.
                    // This is at the hope that each service only offers services from one host!
                    if (thisSrvSorted.Count > 0 && descSrvSorted.Count > 0)
                    {
                        var firstMetadataEndpoint = thisSrvSorted[0];
                        var secondMetadataEndpoint = descSrvSorted[0];

                        return firstMetadataEndpoint.DnsSafeHost == secondMetadataEndpoint.DnsSafeHost;
                    }

                    // This is reached when at least one list is empty, so two empty lists are
                    // equal and one empty list against one non-empty list is not.
                    return thisSrvSorted.Count == descSrvSorted.Count;
                }
            }
            
            return false;
        }
    }
}
