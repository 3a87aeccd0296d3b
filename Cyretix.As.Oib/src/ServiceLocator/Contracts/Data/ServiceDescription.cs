/*
 * Data contract that describes one registered service: name, version, product, endpoints, and an
 * Isa95Base configuration. The KnownType list lets that configuration travel as any of the listed
 * subclasses. ToShortString and ToString build log text and swallow any formatting exception,
 * returning whatever was appended before it. ComputerName takes a host from the first metadata
 * endpoint, or else from the health-check URI. Equality treats matching IDs as the same service;
 * otherwise it compares name, version, product and Grouped, then endpoints.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ServiceLocator.Contracts.Data
{
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/ServiceLocator/Contracts/Data")]
    [KnownType(typeof(Enterprise))]
    [KnownType(typeof(Site))]
    [KnownType(typeof(Area))]
    [KnownType(typeof(ProductionLine))]
    [KnownType(typeof(WorkCell))]
    [KnownType(typeof(StorageZone))]
    [KnownType(typeof(StorageUnit))]
    public class ServiceDescription : IEquatable<ServiceDescription>
    {
        /// <summary>
        /// Backing field for ID.
        /// </summary>
        private int? _id;
        #region Public methods

        /// <summary>
        /// Short log form. Each entry starts with a space and the last two have no comma between
        /// them, e.g. " ComputerName: 'pc1' DeactivateHealthCheck: 'False'".
        /// </summary>
        public string ToShortString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe(" ServiceName: '{0}',", ServiceName);
                sb.AppendFormatSafe(" ServiceVersion: '{0}',", ServiceVersion);
                sb.AppendFormatSafe(" FactoryElementId: '{0}',", FactoryElementId);
                sb.AppendFormatSafe(" Product: '{0}',", Product);
                sb.AppendFormatSafe(" ComputerName: '{0}'", ComputerName);
                sb.AppendFormatSafe(" DeactivateHealthCheck: '{0}'", DeactivateHealthCheck);
            }
            catch
            {
            }

            return sb.ToString();
        }

        public override String ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Full dump; both lists are rendered through the Log extension, and any throw
                // keeps only the entries appended before it.
                sb.AppendFormatSafe(" ServiceName: '{0}',", ServiceName);
                sb.AppendFormatSafe(" ServiceVersion: '{0}',", ServiceVersion);
            sb.AppendFormatSafe(" ID: '{0}',", ID);
			sb.AppendFormatSafe(" Version '{0}',", Version);
            sb.AppendFormatSafe(" Configuration: '{0}',", Configuration);
            sb.AppendFormatSafe(" FactoryElementId: '{0}',", FactoryElementId);
            sb.AppendFormatSafe(" Product: '{0}',", Product);
            sb.AppendFormatSafe(" Description: '{0}',", Description);
            sb.AppendFormatSafe(" EquipmentConnectorEndpoint: '{0}',", EquipmentConnectorEndpoint);
            sb.AppendFormatSafe(" OIBInternalService: '{0}'", OIBInternalService);
            sb.AppendFormatSafe(" Grouped: '{0}'", Grouped);
            sb.AppendFormatSafe(" GlobalService: '{0}'", GlobalService);
            sb.AppendFormatSafe(" HealthCheckEndpoint: '{0}'", HealthCheckEndpoint);
            sb.AppendFormatSafe(" OrderIndex: '{0}'", OrderIndex);
            sb.AppendFormatSafe(" DeactivateHealthCheck: '{0}'", DeactivateHealthCheck);
            sb.AppendFormatSafe(" MetadataEndpoints: '{0}'", MetadataEndpoints.Log());
            sb.AppendFormatSafe(" Configurations: '{0}'", Configurations.Log());
            }
            catch
            {
            }
            
            return sb.ToString();
        }
        #endregion

        #region Data members
        /// <summary>
        /// These four are required members, so DataContractSerializer throws when reading a payload
        /// that lacks any of them.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ServiceName { get; set; }

        [DataMember(IsRequired = true)]
        public string ServiceVersion { get; set; }

        [DataMember(IsRequired = true)]
        public string Product { get; set; }

        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        /// <summary>
        /// Members with an Order are serialized after the unordered ones, which come in
        /// alphabetical order; Orders 1 to 8 then follow in sequence.
        /// </summary>
        [DataMember(Order = 1)]
        public string EquipmentConnectorEndpoint { get; set; }

        [DataMember(Order = 2)]
        public Isa95Base Configuration { get; set; }

        [DataMember(Order = 3)]
        public int FactoryElementId { get; set; }

        [DataMember(Order = 4)]
        public bool OIBInternalService { get; set; }

        [DataMember(Order = 5)]
        public bool GlobalService { get; set; }

        [DataMember(Order = 6)]
        public string HealthCheckEndpoint { get; set; }

        [DataMember(Order = 7)]
        public int OrderIndex { get; set; }
        [DataMember(Order = 8)]
        public bool DeactivateHealthCheck { get; set; }
        #endregion

        // Derived Methods

        public string ComputerName
        {
            get
            {
                try
                {
                    if (MetadataEndpoints != null && MetadataEndpoints.Count > 0)
                    {
                        return MetadataEndpoints[0].Host;
                    }

                    if (!string.IsNullOrEmpty(HealthCheckEndpoint))
                    {
                        var uri = new Uri(HealthCheckEndpoint);
                        return uri.Host;
                    }
                }
                catch
                {}
                return "Unknown";
            }
        }

    #region For compatibility purposes

    /// <summary>
    /// The empty-list initializers apply only to objects created with new. DataContractSerializer
    /// skips constructors, so after deserialization these lists hold whatever the payload sent.
    /// </summary>
    [DataMember(IsRequired = true)]
    [Obsolete("This list is just for compatibility with older clients. Please use Configuration instead. The object model will only support ONE configuration.")]
    public List<Isa95Base> Configurations { get; set; } = new List<Isa95Base>();

    [DataMember(IsRequired = true)]
    public List<System.Uri> MetadataEndpoints { get; set; } = new List<System.Uri>();

    /// <summary>
    /// In Equals, null and 0 both count as "no ID" and open the field-by-field comparison.
    /// </summary>
    [DataMember(IsRequired = true)]
    public int? ID
    {
      get { return _id; }
      set { _id = value; }
    }

    [DataMember(IsRequired = true)]
    public int? Version { get; set; } = 0;

    [DataMember(IsRequired = true)]
    public bool Grouped { get; set; }

    #endregion

    #region Equality members
    public override bool Equals(object obj)
    {
      var descriptionObject = obj as ServiceDescription;

      return descriptionObject != null && Equals(descriptionObject);
    }

    /// <summary>
    /// The fields that Equals compares are combined with factor 397, wrapping on overflow because
    /// of unchecked; the ID is left out, as Equals matches a description without ID on the fields.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked
      {
        // A null string contributes 0. Grouped contributes true.GetHashCode() = 1 or
        // false.GetHashCode() = 0 as the last XOR.
        var hashCode = (ServiceName != null ? ServiceName.GetHashCode() : 0);
        hashCode = (hashCode*397) ^ (ServiceVersion != null ? ServiceVersion.GetHashCode() : 0);
        hashCode = (hashCode*397) ^ (Product != null ? Product.GetHashCode() : 0);
        hashCode = (hashCode*397) ^ Grouped.GetHashCode();
        return (hashCode);
      }
    }

    public static bool operator ==(ServiceDescription left, ServiceDescription right)
    {
      // Static object.Equals returns true when both sides are the same reference or both are null;
      // otherwise it calls the Equals(object) override on left.
      return Equals(left, right);
    }

    public static bool operator !=(ServiceDescription left, ServiceDescription right)
    {
      return !Equals(left, right);
    }

    /// <summary>
    /// Equal non-null IDs mean equal. Otherwise the fields are compared only
    /// when one side's ID is null or 0; two different non-zero IDs are never equal.
    /// </summary>
    public bool Equals(ServiceDescription desc)
    {
      // This uses the overloaded == above. For a non-null desc it becomes
      // desc.Equals((object)null), which returns false, so there is no recursion.
      if (desc == null)
      {
        return false;
      }

      //When the ids are not null then they are compared for equality
      if ((desc.ID != null) && (desc.ID == ID))
      {
        // Two IDs of 0 also end here, so they match whatever their fields are.
        return true;
      }

      // IDs 4 and null reach the field comparison; IDs 4 and 9 skip it and fall to the final
      // false.
      if ((ID == null) ||
        (desc.ID == null) ||
        (ID == 0) ||
        (desc.ID == 0))
      {
        // Name, version and product use ordinal, case-sensitive string equality.
        if ((ServiceName == desc.ServiceName) &&
          (ServiceVersion == desc.ServiceVersion) &&
          (Product == desc.Product) &&
          (Grouped == desc.Grouped))
        {
          // The lists are copied so the sorts leave both instances unchanged. The List constructor
          // throws if MetadataEndpoints is null on either side.
          var metadataEndpointsList1 = new List<Uri>(MetadataEndpoints);
          metadataEndpointsList1.Sort((a, b) => Uri.Compare(a, b, UriComponents.AbsoluteUri, UriFormat.SafeUnescaped, StringComparison.OrdinalIgnoreCase));

          var metadataEndpointsList2 = new List<Uri>(desc.MetadataEndpoints);
          metadataEndpointsList2.Sort((a, b) => Uri.Compare(a, b, UriComponents.AbsoluteUri, UriFormat.SafeUnescaped, StringComparison.OrdinalIgnoreCase));

          if (metadataEndpointsList1.Count > 0 &&
            metadataEndpointsList2.Count > 0)
          {
            var uri1 = metadataEndpointsList1[0];
            var uri2 = metadataEndpointsList2[0];

            bool areHostsEqual = uri1.DnsSafeHost.Equals(uri2.DnsSafeHost, StringComparison.InvariantCultureIgnoreCase);
            return (areHostsEqual);
          }
          // Reached when at least one endpoint list is empty. A parse failure is traced and the
          // comparison continues below.
          if (!String.IsNullOrEmpty(HealthCheckEndpoint) && !String.IsNullOrEmpty(desc.HealthCheckEndpoint))
          {
              try
              {
                  var hUri1 = new Uri(HealthCheckEndpoint);
                  var hUri2 = new Uri(desc.HealthCheckEndpoint);
                  return (hUri1.Equals(hUri2));
              }
              catch (Exception e)
              {
                  Trace.WriteLine("Comparing HealthCheckEndpoints threw exception: " + e);
              }
              
          }

          //When checking for endpoints e.g. a ScanLabel service and its Simulator, a check is made that the uri's within the lists are equal also
          if (metadataEndpointsList1.Count != metadataEndpointsList2.Count)
          {
            // One list empty and the other not means unequal.
            return false;
          }

          // Both lists are empty here. A null on both sides gives true, so matching fields alone
          // decide; otherwise the URLs are compared lowercased.
          return (HealthCheckEndpoint?.ToLowerInvariant() == desc.HealthCheckEndpoint?.ToLowerInvariant());
        }
      }

      // Reached when the identifying fields differ, or when both IDs are set to different non-zero
      // values.
      return false;
    }
    #endregion
    }
}
