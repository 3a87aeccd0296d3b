using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
#pragma warning disable 1591
  /// <summary>
  /// A feeder table and its component location states. Only the state list is required on the wire.
  /// </summary>
  [DataContract(Name="Table", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
  public class Table {
    /// <summary>
    /// Gets or sets the TableID
    /// </summary>
    [DataMember(Name="TableID", IsRequired=false)]
    public string TableID { get; set;}
    /// <summary>
    /// Gets or sets the componentLocations
    /// </summary>
    [DataMember(Name="ComponentLocationStates", IsRequired=true)]
    public List<ComponentLocationState> ComponentLocationStates { get; set;}
    /// <summary>
    /// Gets or sets the type of the table
    /// </summary>
    [DataMember(Name="TableType", IsRequired=false)]
    public int TableType { get; set;}
    /// <summary>
    /// TableType comes before the states here, although the declaration order differs. The list is
    /// rendered via Log().
    /// </summary>
    public override string ToString() {
      var sb = new StringBuilder();
      try {
        sb.AppendFormatSafe("TableID: '{0}', ", TableID);
        sb.AppendFormatSafe(" TableType: '{0}', ", TableType);
        sb.AppendFormatSafe(" ComponentLocationStates: '{0}', ", ComponentLocationStates.Log());
      } catch { }
      return sb.ToString();
    }
  }
#pragma warning restore 1591
}
