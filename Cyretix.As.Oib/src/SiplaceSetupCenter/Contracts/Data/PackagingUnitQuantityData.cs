using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
#pragma warning disable 1591
  /// <summary>
  /// Describes a quantity change of a unit at a component location. Every member except Operator is
  /// required when deserializing.
  /// </summary>
  [DataContract(Name="PackagingUnitQuantityData", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
  public class PackagingUnitQuantityData {
    [DataMember(Name = "PackagingUnit", IsRequired = true)]
    public PackagingUnit PackagingUnit;
    [DataMember(Name = "ComponentLocation", IsRequired = true)]
    public ComponentLocation ComponentLocation;
    /// <summary>
    /// the packaging unit quantity
    /// </summary>
    [DataMember(Name = "QuanityCorrection", IsRequired = true)]
    public int QuanityCorrection;
    [DataMember(Name = "Date", IsRequired = true)]
    public DateTime Date;
    /// <summary>
    /// machine id where the product was changed
    /// </summary>
    [DataMember(Name = "Source", IsRequired = true)]
    public int Source;
    /// <summary>
    /// enum to get an information about the reason of the quantity change. Look at
    /// StationQuantityChangeUpdateReason for more information for concrete values.
    /// </summary>
    [DataMember(Name = "StationQuantityChangeReason", IsRequired = true)]
    public int StationQuantityChangeReason;
    /// <summary>
    /// Station operator for this packaging unit quantity data
    /// </summary>
    [DataMember(Name = "Operator", IsRequired = false, Order=4)]
    public string Operator;
    /// <summary>
    /// Every field is printed, including the full nested unit and its component location.
    /// </summary>
    public override string ToString() {
      var sb = new StringBuilder();
      try {
        sb.AppendFormatSafe("PackagingUnit: '{0}', ", PackagingUnit);
        sb.AppendFormatSafe(" ComponentLocation: '{0}', ", ComponentLocation);
        sb.AppendFormatSafe(" QuanityCorrection: '{0}', ", QuanityCorrection);
        sb.AppendFormatSafe(" Date: '{0}', ", Date);
        sb.AppendFormatSafe(" Source: '{0}', ", Source);
        sb.AppendFormatSafe(" StationQuantityChangeReason: '{0}', ", StationQuantityChangeReason);
        sb.AppendFormatSafe(" Operator: '{0}', ", Operator);
      } catch { }
      return sb.ToString();
    }
  }
#pragma warning restore 1591
}
