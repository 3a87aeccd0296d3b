/*
 * Pairs an optional packaging unit with its required component location, plus an operator id and
 * path strings, as a data contract. Machine identity now belongs to the component location's
 * machine locator; the obsolete LinePath, StationPath and MachineId are still serialized so older
 * peers keep receiving them.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
#pragma warning disable 1591
  /// <summary>
  /// The packaging unit and the location
  /// </summary>
  [DataContract(Name="PackagingUnitLocation", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
  public class PackagingUnitLocation {
    /// <summary>
    /// IsRequired false allows a location without a packaging unit, whereas ComponentLocation must
    /// be present in every message.
    /// </summary>
    [DataMember(Name = "PackagingUnit", IsRequired = false)]
    public PackagingUnit PackagingUnit { get; set; }
    [DataMember(Name = "ComponentLocation", IsRequired = true)]
    public ComponentLocation ComponentLocation { get; set; }
    /// <summary>
    /// Operator id for specific operator
    /// </summary>
    [DataMember(Name = "Operator", IsRequired = false, Order=5)]
    public string Operator;
    /// <summary>
    /// Order 6 serializes SetupPath together with the three obsolete path members, after Operator
    /// at Order 5.
    /// </summary>
    [DataMember(IsRequired = false, Order=6)]
    public string SetupPath { get; set; }
    //ab OIB 6.2 obsolete outside use
    [Obsolete ("Please use MachineLocator.LinePath of the ComponentLocation")]
    [DataMember(IsRequired = false, Order=6)]
    public string LinePath { get; set; }
    //ab OIB 6.2 obsolete outside use
    [DataMember(IsRequired = false, Order=6)]
    [Obsolete("Please use MachineLocator.MachineName of the ComponentLocation")]
    public string StationPath { get; set; }
    //ab OIB 6.2 obsolete outside use

    [DataMember(IsRequired = false, Order = 6)]
    [Obsolete("Please use MachineLocator.MachineId of the ComponentLocation")]
    public string MachineId { get; set; }
    /// <summary>
    /// All seven members are written, obsolete ones included, so logs still show legacy path
    /// values; an exception while formatting returns the partial text.
    /// </summary>
    public override string ToString() {
      var sb = new StringBuilder();
      try {
        sb.AppendFormatSafe("PackagingUnit: '{0}', ", PackagingUnit);
        sb.AppendFormatSafe(" ComponentLocation: '{0}', ", ComponentLocation);
        sb.AppendFormatSafe(" Operator: '{0}', ", Operator);
        sb.AppendFormatSafe(" SetupPath: '{0}', ", SetupPath);
        sb.AppendFormatSafe(" LinePath: '{0}', ", LinePath);
        sb.AppendFormatSafe(" StationPath: '{0}', ", StationPath);
        sb.AppendFormatSafe(" MachineId: '{0}', ", MachineId);
      } catch { }
      return sb.ToString();
    }
  }
#pragma warning restore 1591
}
