/*
 * Reports which packaging units were consumed at a factory location and at what UTC time, as a
 * data contract. The obsolete PackagingUnits list is still serialized for older readers, while
 * PackagingUnitLocations and RemainingPackagingUnitLocations carry units paired with their
 * component location.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
#pragma warning disable 1591
  /// <summary>
  /// Report class which contains an array of packaging units and the factory location
  /// where this packaging unit have been consumed
  /// </summary>
  [DataContract(Name="PackagingUnitConsumedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
  public class PackagingUnitConsumedReport {
    [DataMember(Name = "PackagingUnits", IsRequired = true)]
    [Obsolete("Please use the PackagingUnitLocations instead.  ")]
    public List<PackagingUnit> PackagingUnits;
    /// <summary>
    /// Order 2 and Order 6 place these optional members after the unordered ones on the wire, and
    /// IsRequired false lets senders omit them.
    /// </summary>
    [DataMember(Name = "PackagingUnitLocations", IsRequired = false, Order=2)]
    public List<PackagingUnitLocation> PackagingUnitLocations;
    [DataMember(Name = "RemainingPackagingUnitLocations", IsRequired = false, Order = 6)]
    public List<PackagingUnitLocation> RemainingPackagingUnitLocations;
    [DataMember(Name = "FactoryLocation", IsRequired = false)]
    public string FactoryLocation;
    [DataMember(Name = "TimeStamp", IsRequired = false)]
    public DateTime TimeStamp;
    /// <summary>
    /// RemainingPackagingUnitLocations is not initialized here and stays null until assigned.
    /// </summary>
    public PackagingUnitConsumedReport() {
      PackagingUnits = new List<PackagingUnit>();
      PackagingUnitLocations = new List<PackagingUnitLocation>();
      TimeStamp = DateTime.UtcNow;
    }
    /// <summary>
    /// The obsolete PackagingUnits list is left out of the log text; a failure while formatting
    /// returns whatever was appended before it.
    /// </summary>
    public override string ToString() {
      var sb = new StringBuilder();
      try {
        sb.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation);
        sb.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp);
        sb.AppendFormatSafe(" PackagingUnitLocations: '{0}', ", PackagingUnitLocations.Log());
        sb.AppendFormatSafe(" RemainingPackagingUnitLocations: '{0}', ", RemainingPackagingUnitLocations.Log());
      } catch { }
      return sb.ToString();
    }
  }
#pragma warning restore 1591
}
