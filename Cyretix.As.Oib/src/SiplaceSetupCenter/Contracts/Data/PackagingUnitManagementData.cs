/*
 * Records one packaging unit with a date and an int source, all required in the data contract, and
 * formats them into a log line.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
#pragma warning disable 1591
  /// <summary>
  /// No constructor is declared, so a fresh instance has a null PackagingUnit, DateTime.MinValue as
  /// Date and zero as Source until assigned.
  /// </summary>
  [DataContract(Name="PackagingUnitManagementData", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
  public class PackagingUnitManagementData {
    [DataMember(Name = "PackagingUnit", IsRequired = true)]
    public PackagingUnit PackagingUnit;
    [DataMember(Name = "Date", IsRequired = true)]
    public DateTime Date;
    /// <summary>
    /// machine id where the product was changed
    /// </summary>
    [DataMember(Name = "Source", IsRequired = true)]
    public int Source;
    public override string ToString() {
      var sb = new StringBuilder();
      try {
        sb.AppendFormatSafe("PackagingUnit: '{0}', ", PackagingUnit);
        sb.AppendFormatSafe(" Date: '{0}', ", Date);
        sb.AppendFormatSafe(" Source: '{0}', ", Source);
      } catch { }
      return sb.ToString();
    }
  }
#pragma warning restore 1591
}
